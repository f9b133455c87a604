/*
 * Runs ConfigurationPage in a fresh temporary working folder, since saved sites land as .iki files
 * in a "sites" folder under it. The test saves two sites and checks that choosing one in the list
 * reloads its fields. It then deletes both, checking the file, the list and the fields left empty.
 */
using System.IO;
using System.Windows.Forms;
using Alnenex.Ikey;
using Xunit;

public class ConfigurationPageTests
{
	[Fact]
	public void SitesAreSavedChosenAndDeleted()
	{
		string folder = Directory.GetCurrentDirectory();
		string temporary = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		Directory.CreateDirectory(temporary);
		Directory.SetCurrentDirectory(temporary);
		try
		{
			ConfigurationPage page = new ConfigurationPage();
			ComboBox sites = Peer.Field<ComboBox>(page, "_comboBoxSites");
			foreach (string name in new[] { "Bureau", "Maison" })
			{
				Site site = new Site();
				site.Name = name;
				site.Address = name + ".example";
				site.Port = "4108";
				site.User = "ADMIN";
				// The password contains a space, so the round trip through the file is tested with
				// one.
				site.Password = "1 2";
				page.Site = site;
				page.SaveCurrent();
				Assert.Equal(name, sites.SelectedItem);
			}
			sites.SelectedItem = "Bureau";
			Assert.Equal("Bureau.example", page.Site.Address);
			Assert.Equal("1 2", page.Site.Password);
			page.DeleteCurrent();
			Assert.False(File.Exists(Path.Combine("sites", "Bureau.iki")));
			Assert.Equal("Maison", Assert.Single(sites.Items));
			// The list then selects the site that remains, and the fields show it.
			Assert.Equal("Maison", page.Site.Name);
			page.DeleteCurrent();
			Assert.Empty(sites.Items);
			Assert.Equal("", page.Site.Name);
			Assert.Equal("", page.Site.Address);
		}
		finally
		{
			// The old folder comes back first, so the temporary one is no longer current when it
			// is deleted.
			Directory.SetCurrentDirectory(folder);
			Directory.Delete(temporary, true);
		}
	}
}
