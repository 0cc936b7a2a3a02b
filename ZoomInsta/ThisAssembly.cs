/// <summary>
/// Exposes build metadata from Git (dirty flag, branch, commit hashes, commit count, tag and
/// version parts) as compile-time constants, mostly strings, so other code can read them without
/// any runtime lookup.
/// </summary>
class ThisAssembly
{
	public class Git
	{
		public const bool IsDirty = false;

		public const string IsDirtyString = "false";

		public const string Branch = "release-4.1.0-sr2";
		public const string Commit = "f97439af";
		public const string Sha = "f97439af3a5090ac5bb527d8dcc3ea575350b314";
		public const string Commits = "295";

		public const string Tag = "release-4.1.0-sr2";

		/// <summary>
		/// Aliases Tag, so the two always hold the same text.
		/// </summary>
		public const string BaseTag = Tag;

		public class BaseVersion
		{
			public const string Major = "4";
			public const string Minor = "1";
			public const string Patch = "0";
		}

		public class SemVer
		{
			public const string Major = "4";
			public const string Minor = "1";
			/// <summary>
			/// Matches Commits rather than BaseVersion.Patch.
			/// </summary>
			public const string Patch = "295";
			public const string Label = "";

			public const string DashLabel = "";
			public const string Source = "File";
		}
	}
}
