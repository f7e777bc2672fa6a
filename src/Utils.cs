using System.IO;

namespace ralvarex
{
	public class Utils
	{	
		public static string GetTempPath()
		{
			// Path.GetTempPath already ends with a separator, so this yields a doubled separator,
			// which Windows path APIs accept; the folder is created on first use and every later
			// call returns the same path.
			string tempDir = Path.GetTempPath() + @"\ralvarex\";
			if (!Directory.Exists(tempDir)) {
				Directory.CreateDirectory(tempDir);
			}
			return tempDir;
		}
		
		public static string GetNewFileName(string baseName)
		{
			var tempDir = Utils.GetTempPath();
			var binAry = Directory.GetFiles(tempDir,"*.*", SearchOption.TopDirectoryOnly);
			// The number starts at one more than the count of files already present, e.g. three
			// files give baseName4.bin, and goes up past any name that is already taken.
			var id = binAry.Length + 1;
			while (File.Exists(tempDir + baseName + id + ".bin")) {
				id++;
			}
			return tempDir + baseName + id + ".bin";
		}
		
		public static void CleanDirectory(string dir)
		{
			if (!Directory.Exists(dir)) {
				return;
			}
			
			var entryAry = Directory.GetFileSystemEntries(dir);
			foreach (var item in  entryAry) {
				if (File.Exists(item)) {
					File.Delete(item);
				} else {
					Directory.Delete(item, true);
				}
			}
		}
		
		public static void CreateDirectorys(string filName)
		{
			var dir = Path.GetDirectoryName(filName);
			// GetDirectoryName returns null once the root is reached, which ends the climb.
			while (dir!=null) {
				if (Directory.Exists(dir)) {
					break;
				} else {
					Directory.CreateDirectory(dir);
					dir = Path.GetDirectoryName(dir);
				}
			}
		}
	}
}
