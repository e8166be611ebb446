using System.Windows.Forms;

namespace Zendelia.Register
{
    /// <summary>
    /// Non-modal list, per group, of the settings that were not loaded (GetNotNames). Shows
    /// nothing when every setting was loaded.
    /// </summary>
    public class RegUpdateStatus : Form
    {
        public RegUpdateStatus(RegBaseClass[] regs, string title, bool updateOrEq)
        {
            TreeView tree = new TreeView();
            foreach (RegBaseClass reg in regs)
            {
                string[] names = reg.GetNotNames(updateOrEq, false);
                if (names.Length > 0)
                {
                    TreeNode node = tree.Nodes.Add(reg.Menu_Text);
                    foreach (string name in names)
                        node.Nodes.Add(name);
                }
            }
            if (tree.Nodes.Count == 0)
                return;
            tree.Dock = DockStyle.Fill;
            tree.ExpandAll();
            Controls.Add(tree);
            Text = title;
            StartPosition = FormStartPosition.CenterScreen;
            Show();
        }
    }
}
