// Stand-in for the outside library WebLib (WebLib.Upgrade.Upgrade), which cannot be had.
// The maker's update server is not reachable: it tells the running program's version and says so.
using System.Reflection;
using System.Windows.Forms;

namespace WebLib.Upgrade
{
    public class Upgrade
    {
        public void HelpCheckForUpdates()
        {
            AssemblyName name = (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName();
            MessageBox.Show(name.Name + " " + name.Version + "\r\nNo update service is reachable.", "Internet Upgrade");
        }
    }
}
