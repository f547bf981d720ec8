/*
 * Supports custom binary serialization: the ISerializable entry point hands off to the abstract
 * Serialize, where a subclass stores values through the protected Write overloads, and a subclass
 * deserialization constructor reads them back with the matching Read methods. Every key is
 * prefixed with the runtime type's full name, so reads succeed only on the same runtime type and
 * with the same member names used when writing.
 */
namespace Agilent.B1500.Test.Operation.TracerTest
{
    using System;
    using System.IO;
    using System.Runtime.Serialization;
    using System.Text;

    [Serializable]
    public abstract class SerializableTraits : ISerializable
    {
        /// <summary>
        /// A streaming delegate.
        /// </summary>
        /// <param name="stream">
        /// Streaming target stream.
        /// </param>
        public delegate void Streaming(Stream stream);

        protected SerializableTraits()
        {
        }

        /// <summary>
        /// Reads nothing itself; a subclass calls it from its own (SerializationInfo,
        /// StreamingContext) constructor and reads its values there.
        /// </summary>
        protected SerializableTraits(SerializationInfo info, StreamingContext context)
        {
        }

        #region ISerializer メンバ

        /// <summary>
        /// Explicit implementation, so it is reachable only through an ISerializable reference; all
        /// work goes to Serialize.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            this.Serialize(info, context);
        }

        protected void Write(SerializationInfo info, string key, bool value)
        {
            info.AddValue(this.Qualify(key), value);
        }

        protected bool ReadBoolean(SerializationInfo info, string key)
        {
            return info.GetBoolean(this.Qualify(key));
        }

        protected void Write(SerializationInfo info, string key, double value)
        {
            info.AddValue(this.Qualify(key), value);
        }

        protected double ReadDouble(SerializationInfo info, string key)
        {
            return info.GetDouble(this.Qualify(key));
        }

        protected void Write(SerializationInfo info, string key, int value)
        {
            info.AddValue(this.Qualify(key), value);
        }

        protected int ReadInt32(SerializationInfo info, string key)
        {
            return info.GetInt32(this.Qualify(key));
        }

        protected void Write(SerializationInfo info, string key, float value)
        {
            info.AddValue(this.Qualify(key), value);
        }

        protected float ReadSingle(SerializationInfo info, string key)
        {
            return info.GetSingle(this.Qualify(key));
        }

        protected void Write(SerializationInfo info, string key, string value)
        {
            info.AddValue(this.Qualify(key), value);
        }

        protected string ReadString(SerializationInfo info, string key)
        {
            return info.GetString(this.Qualify(key));
        }

        /// <summary>
        /// SerializationInfo.GetValue throws SerializationException if the qualified key was never
        /// written.
        /// </summary>
        protected T Read<T>(SerializationInfo info, string key)
        {
            return (T)info.GetValue(this.Qualify(key), typeof(T));
        }

        protected void Write<T>(SerializationInfo info, string key, T value)
        {
            info.AddValue(this.Qualify(key), value);
        }
        #endregion

        protected string Qualify(string member)
        {
            // Example: member "Min" on runtime type N.Foo gives "N.Foo.Min"; because GetType() is
            // the runtime type, a subclass of Foo writes and reads under its own name.
            return new StringBuilder().Append(this.GetType().FullName).Append(Type.Delimiter).Append(member).ToString();
        }

        /// <summary>
        /// Two-level key, e.g. "N.Foo.Range.Min", for values belonging to a nested part.
        /// </summary>
        protected string Qualify(string member, string submember)
        {
            return new StringBuilder().Append(this.GetType().FullName).Append(Type.Delimiter).Append(member)
                .Append(Type.Delimiter).Append(submember).ToString();
        }

        /// <summary>
        /// Every key added here must be read back with the matching type-specific Read method.
        /// </summary>
        protected abstract void Serialize(SerializationInfo info, StreamingContext context);
    }
}
