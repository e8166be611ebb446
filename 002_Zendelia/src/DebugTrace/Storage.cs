/*
 * Writes an array of TraceData to a file with BinaryFormatter and reads it back. On load, a nested
 * binder resolves only the TraceData and TraceData[] type names, so a file that names any other
 * type fails with SerializationException.
 */
namespace Zendelia.DebugTrace
{
    using System;
    using System.IO;
	using System.Runtime.Serialization;
	using System.Runtime.Serialization.Formatters.Binary;

	public class Storage
	{

		// Save all traces into specified filename
		public static void SaveTraces(TraceData [] traces, string filename)
		{
			// Any existing file is removed first, then the stream is opened with FileShare.None,
			// so nothing else can open the file while it is written.
			if(File.Exists(filename)) {
				File.Delete(filename);
			}

			IFormatter formatter = new BinaryFormatter();
			Stream stream = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.None);
			try { formatter.Serialize(stream, traces); }
			finally { stream.Close(); }
		}

		// Load all traces from specified filename
		public static TraceData [] LoadTraces(string filename)
		{
			IFormatter formatter = new BinaryFormatter();
			formatter.Binder = new TraceBinder();
			Stream stream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
			try { return (TraceData [])formatter.Deserialize(stream); }
			finally { stream.Close(); }
		}

		// Only trace types may be read back from a file
		private sealed class TraceBinder : SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				// Only the full type name is compared and assemblyName is ignored, so both names
				// resolve to the types loaded in this process whatever assembly the file records.
				if(typeName == typeof(TraceData).FullName) {
					return typeof(TraceData);
				}
				if(typeName == typeof(TraceData []).FullName) {
					return typeof(TraceData []);
				}
				throw new SerializationException("Unexpected type in trace file: " + typeName);
			}
		}
	}
}
