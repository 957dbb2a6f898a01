using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

// The game's texts, from the key=value lines of src/Resources/texts.txt.
public class TextManager {
	
	public static Dictionary<string, string> translate = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "src/Resources/texts.txt"))
		.ToDictionary(line => line.Split('=')[0], line => line.Substring(line.IndexOf('=') + 1));
}
