using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;
using Xunit;

public class SettingCopyTests
{
    private int count;

    // Gives every property of the setting a new object of its own.
    private object Refill(object setting)
    {
        foreach (PropertyInfo property in setting.GetType().GetProperties())
        {
            property.SetValue(setting, Fresh(property.PropertyType));
        }
        return setting;
    }

    private object Fresh(Type type)
    {
        count++;
        if (type == typeof(IQualifiedDouble)) return new QualifiedDouble(count);
        if (type == typeof(IQualifiedDouble[])) return new IQualifiedDouble[] { new QualifiedDouble(count) };
        if (type == typeof(IDescriptor)) return new Descriptor(count.ToString());
        if (type == typeof(IDescriptorSet)) return new DescriptorSet();
        throw new NotSupportedException(type.Name);
    }

    // The proxies show the copy's values and candidates and refresh them only after writing the
    // live setting, so the copy must hold each value of the source and keep it when the source changes.
    [Theory]
    [InlineData(typeof(SmuPrimarySweepChannelSetting))]
    [InlineData(typeof(SmuPrimarySweepCommonSetting))]
    [InlineData(typeof(SmuSecondarySweepChannelSetting))]
    [InlineData(typeof(SmuSecondarySweepCommonSetting))]
    [InlineData(typeof(SmuBiasChannelSetting))]
    [InlineData(typeof(SmuPulseChannelSetting))]
    public void SettingCopyHoldsTheSourceValuesAndKeepsThem(Type type)
    {
        PropertyInfo[] properties = type.GetProperties();
        object source = Refill(FormatterServices.GetUninitializedObject(type));
        object copy = Activator.CreateInstance(type, source);
        Assert.Empty(properties.Where(p => !ReferenceEquals(p.GetValue(copy), p.GetValue(source))).Select(p => p.Name));

        object[] held = properties.Select(p => p.GetValue(copy)).ToArray();
        Refill(source);
        Assert.Empty(properties.Where((p, i) => !ReferenceEquals(p.GetValue(copy), held[i])).Select(p => p.Name));
    }
}
