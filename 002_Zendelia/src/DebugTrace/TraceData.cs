namespace Zendelia.DebugTrace
{
	using System;

	/// <summary>
	/// Holds formatted texts for traces.
	/// </summary>
	[Serializable]
	public class TraceData
	{
		// Constructor
		public TraceData(string filename, int linenumb, int tracenumb)
		{
			this.filename = filename;
			this.linenumb = linenumb;
			this.tracenumb = tracenumb;
			// A new trace starts as used. Setting Format marks it used again, so clear Used after
			// any format change.
			this.used = true;
		}

		// Source file this trace is connected to
		public string FileName {
			get {
				return filename;
			}
		}

		// Source file line this trace is connected to
		public int LineNumber {
			get {
				return linenumb;
			}
		}

		// Number of the trace in the source code
		public int TraceNumber {
			get {
				return tracenumb;
			}
		}

		// Formatting string to use with this trace.
		public string Format {
			get {
				return format;
			}
			set {
				format = value;
				used = true;
			}
		}

		// Usage flag
		public bool Used {
			get {
				return used;
			}
			set {
				used = value;
			}
		}

		// Index for sharing variables among filters	
		public int FilterIndex {
			get {
				return filterIndex;
			}
			set {
				filterIndex = value;
			}
		}

		// Option flags
		public int OptionFlags {
			get {
				return optionFlags;
			}
			set {
				optionFlags = value;
			}
		}

		/// <summary>
		/// BinaryFormatter stores these fields by name, so renaming or removing one breaks loading
		/// of saved trace files.
		/// </summary>
		private string filename;
		private string format;
		private int linenumb;
		private int tracenumb;
		private bool used;
		private int optionFlags;
		/// <summary>
		/// The -1 start applies only to new objects. Loaded ones take the stored value.
		/// </summary>
		private int filterIndex = -1;
	}
}
