/*
 * Bundles an install record with the kind of edit meant for it; the constructor sets both, and
 * either can be replaced later.
 */
using Drarorix.Configuration.Software;

namespace Drarorix.SystemNucleus.Classes
{
    public class EditInfo
    {
        public EditInfo(InstallEditType editType, InstallInfo installData)
        {
            InstallData = installData;
            EditType = editType;
        }

        public InstallInfo InstallData { get; set; }

        public InstallEditType EditType { get; set; }
    }
}
