/*
 * Checks that file type associations and context menu entries are read back from
 * HKEY_CLASSES_ROOT. Each test writes its own keys through SetDefault and RegistryKey. It then
 * reads them through FileTypeAssociation or ContextMenuHandler and compares each parsed field with
 * what was written. Every key name carries the id suffix, so tests never see each other's keys.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Drarorix.Configuration.Explorer;
using Microsoft.Win32;
using Xunit;

namespace Drarorix.Tests.ComEvents
{
    public class ExplorerRegistryTests
    {
        /// <summary>
        /// Eight hex digits from a fresh GUID, added to each extension, ProgID, type and verb name.
        /// xUnit makes a new instance for every test, so each test gets its own suffix and its keys
        /// cannot clash with those of another test or an earlier run.
        /// </summary>
        readonly string id = Guid.NewGuid().ToString("N").Substring(0, 8);

        public ExplorerRegistryTests()
        {
            TestEnvironment.Init();
        }

        /// <summary>
        /// Creates the key if it is missing and sets its unnamed default value. The key is disposed
        /// at once, so later reads open it again.
        /// </summary>
        static void SetDefault(string subKey, string value)
        {
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(subKey))
            {
                key.SetValue("", value);
            }
        }

        [Fact]
        public void AssociationsAreListedWithCommandAndPerceivedTypeAndDeleteRemovesBothKeys()
        {
            string ext = ".t" + id, progId = "TestViewer.File" + id;
            // The extension's default value names the ProgID. This is the link by which the lookup
            // reaches the ProgID's description, shell command and icon.
            SetDefault(ext, progId);
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(ext, true))
            {
                key.SetValue("PerceivedType", "image");
                key.SetValue("Content Type", "image/x-test");
            }
            SetDefault(progId, "Test Picture");
            SetDefault(progId + @"\shell\open\command", "\"/opt/viewer/viewer\" \"%1\"");
            // The icon entry is a quoted path, a comma and the index -2. The assertions expect the
            // quotes removed and the index parsed as a negative number.
            SetDefault(progId + @"\DefaultIcon", "\"/opt/viewer/viewer.exe\",-2");

            // Passes the machine's own name, while the next test passes "."; both are expected to
            // read the local registry.
            FileTypeAssociation assoc = FileTypeAssociation.GetFileTypeAssociations(Environment.MachineName).Single(a => a.Extension == ext);
            Assert.Equal("\"/opt/viewer/viewer\" \"%1\"", assoc.Command);
            Assert.Equal("image", assoc.PerceivedType);
            Assert.Equal("image/x-test", assoc.ContentType);
            Assert.Equal("Test Picture", assoc.Description);
            Assert.Equal("/opt/viewer/viewer.exe", assoc.IconFile);
            Assert.Equal(-2, assoc.IconIndex);

            // Deleting the association must remove both the extension key and the ProgID key it
            // points to.
            assoc.DeleteAssociation();
            Assert.Null(Registry.ClassesRoot.OpenSubKey(ext));
            Assert.Null(Registry.ClassesRoot.OpenSubKey(progId));
        }

        [Fact]
        public void TheTypesDefaultVerbAndAnIconFileAreUsed()
        {
            string ext = ".u" + id, progId = "TestEditor.File" + id;
            // Writes a real .ico file, so that FileTypeIcon has something to load.
            string icon = Path.Combine(TestEnvironment.NewFolder("icons"), "editor.ico");
            using (FileStream stream = File.Create(icon))
            {
                SystemIcons.Application.Save(stream);
            }
            SetDefault(ext, progId);
            // The shell key's default value names the default verb. Command must therefore come
            // from "edit", not from "open".
            SetDefault(progId + @"\shell", "edit");
            SetDefault(progId + @"\shell\open\command", "viewer \"%1\"");
            SetDefault(progId + @"\shell\edit\command", "editor \"%1\"");
            // DefaultIcon is a bare path with no ",index" part, so IconIndex is expected to be 0.
            SetDefault(progId + @"\DefaultIcon", icon);

            FileTypeAssociation assoc = FileTypeAssociation.GetFileTypeAssociations(".").Single(a => a.Extension == ext);
            Assert.Equal("editor \"%1\"", assoc.Command);
            Assert.Equal(0, assoc.IconIndex);
            Assert.NotNull(assoc.FileTypeIcon);
        }

        [Fact]
        public void ContextMenuVerbsAndHandlersAreListed()
        {
            string type = "TestType" + id;
            // The verb's display text has an "&" accelerator marker, which is expected to be gone
            // from Name.
            SetDefault(type + @"\shell\compress" + id, "&Compress here");
            SetDefault(type + @"\shell\compress" + id + @"\command", "packer \"%1\"");
            string clsid = "{" + Guid.NewGuid().ToString().ToUpperInvariant() + "}";
            // A shellex handler's default value is a CLSID. The handler's Command is expected to
            // be the InprocServer32 path under CLSID\{...}, written on the next line.
            SetDefault(type + @"\shellex\ContextMenuHandlers\Packer" + id, clsid);
            SetDefault(@"CLSID\" + clsid + @"\InprocServer32", "/opt/packer/packer-shell.dll");

            // Mono's registry gives key names back in lower case.
            StringComparison anyCase = StringComparison.OrdinalIgnoreCase;
            ContextMenuHandler[] handlers = ContextMenuHandler.GetContextMenuHandlers().Where(h => h.HandledType.Equals(type, anyCase)).ToArray();

            ContextMenuHandler verb = handlers.Single(h => h.Verb.Equals("compress" + id, anyCase));
            Assert.Equal("Compress here", verb.Name);
            Assert.Equal("packer \"%1\"", verb.Command);
            Assert.Equal("File type", verb.Scope);
            Assert.EndsWith(type + @"\shell\compress" + id, verb.RegistryLocation, anyCase);
            ContextMenuHandler handler = handlers.Single(h => h.Name.Equals("Packer" + id, anyCase));
            Assert.Equal("/opt/packer/packer-shell.dll", handler.Command);
            // A shellex handler carries no verb, so Verb is an empty string rather than null.
            Assert.Equal("", handler.Verb);
        }
    }
}
