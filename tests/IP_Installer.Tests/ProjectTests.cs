/*
 * Exercises the program's own files with no device: a project saved by ProjectConfig under a
 * password and loaded back into DeviceManagerSingleton, the bookmark site tree rebuilt through
 * ProjectConfig's LoadEventHandler, DeviceConfig user settings (including a version-0 file written
 * with Encription), text lookup through MultilingualOperation, and RemoteDevice.OpenUrl handing
 * the device address to a configured browser. The tests share process-wide state:
 * UI.Program.DMProject, UI.Program.GUserInfo, the device and bookmark singletons, and
 * MultilingualOperation.Language. Each test therefore sets what it needs first, and restores the
 * language, the browser path or the bookmark list afterwards. Files go to the temp folder under
 * fixed names, so every run overwrites the last one.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using IP_Installer.BookmarkManager;
using IP_Installer.Device;
using IP_Installer.Device.IDeviceFunction;
using IP_Installer.MultiLanguage;
using Xunit;

namespace IP_Installer.Tests
{
    // Projects (ProjectConfig through Encription), user settings (DeviceConfig), bookmarks, language and
    // the device web page address: the program's own files, no device.
    public class ProjectTests
    {
        /// <summary>
        /// MAC under which AddDevice registers the device, and by which the project tests find it
        /// again after a load.
        /// </summary>
        private const string Mac = "00:09:18:A0:00:77";
        /// <summary>
        /// The shared prefix keeps the test files together in the temp folder; the name never
        /// varies, so each run replaces the previous run's file.
        /// </summary>
        private static string TempFile(string name) { return Path.Combine(Path.GetTempPath(), "IP_Installer.Tests." + name); }

        /// <summary>
        /// Empties the device list and registers one device, then sets on the returned object the
        /// name, address, HTTP port and account that a project save must carry and a load must
        /// bring back.
        /// </summary>
        private static RemoteDevice AddDevice()
        {
            // Created only when missing, so a value set by another test is kept; the web page test
            // reads BrowserPath from it.
            if (UI.Program.GUserInfo == null) UI.Program.GUserInfo = new DeviceConfig();
            // Cleared first so the saved project holds exactly this one device.
            DeviceManagerSingleton.Instance.ClearDeviceList();
            RemoteDevice device = null;
            Assert.Equal(FunctionErrorCode.Success, DeviceManagerSingleton.Instance.AddDevice("Lobby", "Camera", Mac, ref device));
            device.ModelType = "Camera"; // as a search and login set them
            device.DeviceName = "Lobby";
            device.Network.IPAddress = "127.0.0.1";
            device.Network.Http = 18080;
            device.UserName = "admin";
            device.Password = "Admin1234!";
            return device;
        }

        [Fact]
        public void ProjectSavedWithAPasswordOpensWithItAndRefusesAnother()
        {
            string path = TempFile("project.xml");
            AddDevice();
            UI.Program.DMProject = new ProjectConfig(path, "pw-1");
            UI.Program.DMProject.LogSaveDays = 12;
            // The file must contain neither the account password nor the device name as plain
            // text, so an unencrypted save fails here.
            Assert.Equal(FunctionErrorCode.Success, UI.Program.DMProject.SaveConfiguration());
            Assert.DoesNotContain("Admin1234!", File.ReadAllText(path));
            Assert.DoesNotContain("Lobby", File.ReadAllText(path));

            // as MainForm.OpenProjectProcess: the password is checked, then the project is loaded with it
            var project = new ProjectConfig(path, "pw-2");
            // This object was built with pw-2 and is checked with pw-2, so Fail shows the check
            // compares against the saved file, not the constructor's password.
            Assert.Equal(FunctionErrorCode.Fail, MessagePump.Answering(() => project.IsCorrectPassword("pw-2")));
            Assert.Equal(FunctionErrorCode.Success, new ProjectConfig(path, "pw-1").IsCorrectPassword("pw-1"));
            // Built with an empty password, so the load below can only succeed through the pw-1
            // passed to LoadConfiguration.
            UI.Program.DMProject = new ProjectConfig(path, "");
            Assert.Equal(FunctionErrorCode.Success, UI.Program.DMProject.LoadConfiguration("pw-1"));
            RemoteDevice loaded;
            // The load puts the device back into the singleton under its MAC, and every field
            // AddDevice set must survive the encrypted round trip.
            Assert.Equal(FunctionErrorCode.Success, DeviceManagerSingleton.Instance.GetDevice(Mac, out loaded));
            Assert.Equal("Lobby", loaded.DeviceName);
            Assert.Equal("127.0.0.1", loaded.Network.IPAddress);
            Assert.Equal(18080, loaded.Network.Http);
            Assert.Equal("Admin1234!", loaded.Password);
            // LogSaveDays is a project-level value, separate from the device list, and is checked
            // to come back as 12.
            Assert.Equal(12, UI.Program.DMProject.LogSaveDays);
        }

        [Fact]
        public void BookmarksAndTheirDevicesComeBackWithTheProject()
        {
            string path = TempFile("bookmarks.xml");
            AddDevice();
            BookmarkManagerSingleton bookmarks = BookmarkManagerSingleton.Instance;
            var tree = new TreeView();
            tree.Nodes.Add("Site");
            // Created as a control before the bookmark manager is pointed at it and given nodes.
            tree.CreateControl();
            bookmarks.mainTree = tree;
            bookmarks.AddRootBookmark(tree.Nodes[0]);
            TreeNode lobby = bookmarks.getNewNode("Lobby");
            tree.Nodes[0].Nodes.Add(lobby);
            bookmarks.AddBookmark(lobby);
            // Bookmarks are keyed by their node's Tag string, and the device list is attached and
            // later read back by that key.
            bookmarks.AddBookmarkDevice((string)lobby.Tag, new List<string> { Mac });
            UI.Program.DMProject = new ProjectConfig(path, "pw");
            UI.Program.DMProject.SaveConfiguration();

            // as OpenProjectProcess: the old sites are dropped, then the project's are built in the tree
            bookmarks.DeleteBookmark(tree.Nodes[0].Tag);
            // With the root bookmark deleted and its child nodes gone, the later asserts can only
            // pass on what the load rebuilds; the null check confirms the device list went with
            // it.
            tree.Nodes[0].Nodes.Clear();
            Assert.Null(bookmarks.GetBookmarkDevice((string)lobby.Tag));
            int loads = 0;
            // This overload receives the tree that the load builds sites into; the empty password
            // is superseded by the one given to LoadConfiguration.
            UI.Program.DMProject = new ProjectConfig(path, "", null, tree);
            UI.Program.DMProject.LoadEventHandler += () => loads++;
            Assert.Equal(FunctionErrorCode.Success, UI.Program.DMProject.LoadConfiguration("pw"));
            // The site nodes arrive asynchronously, one LoadEventHandler raise per node including
            // the root: Site and Lobby give 2 here, as the root, twelve sites and Sub give 14 in
            // the twelve-site test.
            Assert.True(MessagePump.Until(() => loads == 2));
            Assert.Equal("Lobby", tree.Nodes[0].Nodes[0].Text);
            Assert.Equal(new List<string> { Mac }, bookmarks.GetBookmarkDevice((string)tree.Nodes[0].Nodes[0].Tag));
            bookmarks.BookmarkList.Clear(); // a project loaded later without a site tree finds no sites to build
        }

        [Fact]
        public void LegacyUserConfigWithoutTheNewerSwitchesLoads()
        {
            // a version-0 file (no Version, the fixed key) from before AutoLoadProject and SupportDvrChangePassword
            string path = TempFile("LegacyUserConfig.xml");
            // Each value is encrypted with the fixed key, and the document holds only
            // User/Language and User/AutoStatusUpdate, so every newer element is absent.
            var legacy = new Common.Encription("4321");
            new XDocument(new XElement("All", new XElement("User", new XElement("Language", legacy.EncryptXml("Korean")),
                new XElement("AutoStatusUpdate", legacy.EncryptXml("False"))))).Save(path);

            var loaded = new DeviceConfig { ConfigFilePath = path };
            Assert.Equal(FunctionErrorCode.Success, loaded.LoadConfiguration());
            Assert.Equal("Korean", loaded.UserLanguage);
            // The missing AutoLoadProject element must load as false rather than failing the whole
            // load.
            Assert.False(loaded.AutoLoadProject);
        }

        [Fact]
        public void TwelveSitesAndASubSiteComeBackWithTheProject()
        {
            string path = TempFile("sites.xml");
            AddDevice();
            BookmarkManagerSingleton bookmarks = BookmarkManagerSingleton.Instance;
            bookmarks.BookmarkList.Clear();
            var tree = new TreeView();
            tree.Nodes.Add("Site");
            tree.CreateControl();
            bookmarks.mainTree = tree;
            bookmarks.AddRootBookmark(tree.Nodes[0]);
            TreeNode site = null;
            // The loop leaves site pointing at Site 12, the last node added, so Sub becomes the
            // child of index 11.
            for (int i = 1; i <= 12; i++)
            {
                site = bookmarks.getNewNode("Site " + i);
                tree.Nodes[0].Nodes.Add(site);
                bookmarks.AddBookmark(site);
            }
            TreeNode sub = bookmarks.getNewNode("Sub");
            site.Nodes.Add(sub);
            bookmarks.AddBookmark(sub);
            UI.Program.DMProject = new ProjectConfig(path, "pw");
            Assert.Equal(FunctionErrorCode.Success, UI.Program.DMProject.SaveConfiguration());

            // Same teardown as the bookmarks test, so only the load can restore the twelve sites.
            bookmarks.DeleteBookmark(tree.Nodes[0].Tag);
            tree.Nodes[0].Nodes.Clear();
            int loads = 0;
            UI.Program.DMProject = new ProjectConfig(path, "", null, tree);
            UI.Program.DMProject.LoadEventHandler += () => loads++;
            Assert.Equal(FunctionErrorCode.Success, UI.Program.DMProject.LoadConfiguration("pw"));
            try
            {
                // 1 root + 12 sites + 1 sub = 14 raises; fewer means a node was not built.
                Assert.True(MessagePump.Until(() => loads == 14));
                Assert.Equal(12, tree.Nodes[0].Nodes.Count);
                // Index 11 holding Sub shows both the order of the sites and the nesting of the
                // sub-site survived.
                Assert.Equal("Sub", tree.Nodes[0].Nodes[11].Nodes[0].Text);
            }
            finally { bookmarks.BookmarkList.Clear(); }
        }

        [Fact]
        public void UserSettingsComeBackFromUserConfig()
        {
            string path = TempFile("UserConfig.xml");
            // Deleted so the save writes a fresh file rather than meeting one from an earlier run.
            File.Delete(path);
            var settings = new DeviceConfig { ConfigFilePath = path, UserLanguage = "Korean", BrowserPath = "/usr/bin/browser", SearchTime = "9", AutoLoadProject = true };
            settings.ProjectList.Add("/projects/a/a.xml");
            Assert.Equal(FunctionErrorCode.Success, settings.SaveConfiguration());

            var loaded = new DeviceConfig { ConfigFilePath = path };
            Assert.Equal(FunctionErrorCode.Success, loaded.LoadConfiguration());
            Assert.Equal("Korean", loaded.UserLanguage);
            Assert.Equal("/usr/bin/browser", loaded.BrowserPath);
            Assert.Equal("9", loaded.SearchTime);
            Assert.True(loaded.AutoLoadProject);
            Assert.Equal(new List<string> { "/projects/a/a.xml" }, loaded.ProjectList);
            // A path with no file gives NotFound, not an empty successful load.
            Assert.Equal(FunctionErrorCode.NotFound, new DeviceConfig { ConfigFilePath = path + ".none" }.LoadConfiguration());
        }

        [Fact]
        public void TextsAreTranslatedFromTheLanguageFileAndOthersComeBackAsGiven()
        {
            string dir = TempFile("Language");
            Directory.CreateDirectory(dir);
            // A comment line, then key and translation separated by a tab; the backslash-n in both
            // columns is written as two literal characters.
            File.WriteAllLines(Path.Combine(dir, "Test.txt"), new[] { "# test language", "Warning\tAchtung", "Two\\nlines\tZwei\\nZeilen" });
            try
            {
                MultilingualOperation.Language = Path.Combine(dir, "Test");
                Assert.Equal("Achtung", MultilingualOperation.GetTransText("Warning"));
                // The two-character \n in the file is matched to a real newline in the key and
                // returned as a real newline in the translation.
                Assert.Equal("Zwei\nZeilen", MultilingualOperation.GetTransText("Two\nlines"));
                // A text with no entry comes back unchanged.
                Assert.Equal("Not in the file", MultilingualOperation.GetTransText("Not in the file"));
            }
            finally { MultilingualOperation.Language = "English"; }
            // After switching back to English, the test file's entry no longer applies, so Warning
            // comes back unchanged.
            Assert.Equal("Warning", MultilingualOperation.GetTransText("Warning"));
        }

        // In English the texts the program names by a key come from Language\English.txt: Cloud Connector's Claimed
        // column (Converter) and the 802.1x ID and password check (_802_1xForm.ButtonApplyClick).
        [Fact]
        public void EnglishTextsNamedByAKeyAreReadFromTheLanguageFile()
        {
            // the program's Language folder (the runner, not the program, is the started executable here)
            MultilingualOperation.Language = Path.Combine(Path.GetDirectoryName(typeof(MultilingualOperation).Assembly.Location), "Language", "English");
            try
            {
                Assert.Equal("Yes", Common.Converter.EnableYseOrNo(true));
                Assert.Equal("No", Common.Converter.EnableYseOrNo(false));
                // Only the start of the text is checked, so the rest of the file's wording can
                // change without failing the test.
                Assert.StartsWith("The ID and password may contain only", MultilingualOperation.GetTransText("802DotValidCheck"));
            }
            finally { MultilingualOperation.Language = "English"; }
        }

        [Fact]
        public void WebPageOpensTheDeviceAddressInTheChosenBrowser()
        {
            RemoteDevice device = AddDevice();
            string browser = TempFile("browser.sh"), opened = TempFile("opened.txt");
            File.Delete(opened);
            // The browser is a shell script that writes its first argument to a file; it needs
            // chmod and /bin/sh, so this test runs only on a Unix-like host.
            File.WriteAllText(browser, "#!/bin/sh\necho \"$1\" > " + opened + "\n");
            Process.Start("chmod", "+x " + browser).WaitForExit();
            // Saved and put back in finally because GUserInfo is shared by every test in the
            // process.
            string before = UI.Program.GUserInfo.BrowserPath;
            UI.Program.GUserInfo.BrowserPath = browser;
            try
            {
                Assert.Equal(FunctionErrorCode.Success, device.OpenUrl());
                // Polled because the browser runs as its own process; the file can exist empty
                // before the echo completes, hence the length check.
                Assert.True(MessagePump.Until(() => File.Exists(opened) && File.ReadAllText(opened).Length > 0, 5000));
                Assert.Equal("http://127.0.0.1:18080", File.ReadAllText(opened).Trim());
            }
            finally { UI.Program.GUserInfo.BrowserPath = before; }
        }
    }
}
