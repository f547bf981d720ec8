/*
 * Keeps one shared GraphicTraits instance behind a lock and saves or restores it through pluggable
 * stream delegates. Serialize binary-formats the instance into a memory stream and hands that
 * stream to the serializing delegate. Deserialize lets the deserializing delegate fill an empty
 * memory stream and rebuilds the instance from it, accepting only the types TraitsBinder allows.
 * Until a delegate is preset, or after null is preset, both use Fallback, which does nothing.
 */
namespace Agilent.B1500.Test.Operation.TracerTest
{
	using System;
	using System.IO;
	using System.Drawing;
	using System.Reflection;
	using System.Runtime.Serialization;
	using System.Runtime.Serialization.Formatters.Binary;

	public static class GraphicTraitsController
	{
		#region inner types

		private delegate void Invocation();

		/// <summary>
		/// Limits deserialization to types from the GraphicTraits, SerializableTraits and Color
		/// assemblies and to basic value types; any other type, or a name that does not resolve,
		/// throws SerializationException.
		/// </summary>
		private sealed class TraitsBinder : SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				Type type = Type.GetType(typeName + ", " + assemblyName, false);
				if ((type == null) || !IsAllowed(type))
				{
					throw new SerializationException("Unexpected type in graphic traits: " + typeName);
				}
				return type;
			}

			private static bool IsAllowed(Type type)
			{
				// Arrays are judged by their innermost element type, so int[][] is checked as int.
				while (type.IsArray)
				{
					type = type.GetElementType();
				}

				Assembly assembly = type.Assembly;
				if ((assembly == typeof(GraphicTraits).Assembly) || (assembly == typeof(SerializableTraits).Assembly) || (assembly == typeof(Color).Assembly))
				{
					return true;
				}

				// Enums from any assembly pass this check.
				return type.IsPrimitive || type.IsEnum || (type == typeof(string)) || (type == typeof(decimal))
					|| (type == typeof(DateTime)) || (type == typeof(TimeSpan)) || (type == typeof(Guid));
			}
		}

		#endregion
		#region fields

		private static readonly object sync = new object();
		private static GraphicTraits singleton = new GraphicTraits();
		private static SerializableTraits.Streaming serializing = new SerializableTraits.Streaming(Fallback);
		private static SerializableTraits.Streaming deserializing = new SerializableTraits.Streaming(Fallback);

		#endregion
		#region interfaces

		public static void PresetSerialization(SerializableTraits.Streaming streaming)
		{
			lock (sync)
			{
				serializing = streaming != null ? streaming : new SerializableTraits.Streaming(Fallback);
			}
		}

		public static void PresetDeserialization(SerializableTraits.Streaming streaming)
		{
			lock (sync)
			{
				deserializing = streaming != null ? streaming : new SerializableTraits.Streaming(Fallback);
			}
		}

		public static void AsyncSerialize()
		{
			Invocation serializeTask = delegate()
			{
				try
				{
					Serialize();
				}
				catch {}	
			};
			// BeginInvoke runs the task on a thread-pool thread and returns at once. Errors are
			// swallowed, and the lock only keeps async calls from overlapping, so two of them may
			// run in either order.
			serializeTask.BeginInvoke(null, null);
		}

		public static void AsyncDeserialize()
		{
			Invocation deserializeTask = delegate()
			{
				try
				{
					Deserialize();
				}
				catch {}	
			};
			deserializeTask.BeginInvoke(null, null);
		}

		public static void Serialize()
		{
			lock (sync)
			{
				using (Stream stream = new MemoryStream())
				{
					new BinaryFormatter().Serialize(stream, singleton);
					// Rewinds so the delegate reads from the first written byte; with Fallback the
					// bytes are discarded.
					stream.Position = 0;
					serializing(stream);
				}
			}
		}

		public static void Deserialize()
		{
			lock (sync)
			{
				using (Stream stream = new MemoryStream())
				{
					// With Fallback the stream stays empty and BinaryFormatter throws, which
					// leaves the current singleton in place.
					deserializing(stream);
					stream.Position = 0;
					// Replacing the field leaves references obtained earlier from Singleton
					// pointing at the old instance.
					singleton = (GraphicTraits) new BinaryFormatter { Binder = new TraitsBinder() }.Deserialize(stream);
				}
			}
		}

		public static IGraphicTraits Singleton
		{
			get
			{
				lock (sync)
				{
					// Returns the live shared instance, not a copy; the lock covers only reading
					// the reference, not later use of the instance.
					return singleton;
				}
			}
		}

		public static IGraphicTraits ResetSingleton()
		{
			lock (sync)
			{
				// The previous instance is dropped without Dispose, so references already handed
				// out keep working.
				return singleton = new GraphicTraits();
			}
		}

		#endregion
		#region implementation

		private static void Fallback(Stream stream)
		{
		}

		public static IGraphicTraits GetCloneTraits(IGraphicTraits src)
		{
			// A src that is not a GraphicTraits becomes null, and the copy constructor then throws
			// NullReferenceException.
			return new GraphicTraits(src as GraphicTraits);
		}

		#endregion
	}
}
