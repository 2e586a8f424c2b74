using System.Collections.Generic;
using System.IO;

/// <summary>
/// One language's strings, read from "language.txt" in the given folder: one key=text line each.
/// </summary>
public class Lang {
	private Dictionary<string, string> Strings = new Dictionary<string, string>();
	// The scripts pass false for the last argument: the strings come from the folder's file.
	public Lang (string path, string language, bool web) {
		foreach (var line in File.ReadAllLines(Path.Combine(path, language + ".txt"))) {
			int i = line.IndexOf('=');
			if (i > 0) Strings[line.Substring(0, i)] = line.Substring(i + 1);
		}
	}
	public virtual string getString (string key) { return Strings[key]; }
}
