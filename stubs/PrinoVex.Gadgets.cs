// Stand-in for PrinoVex.Gadgets, the maker's helper library (not served on this machine's
// registries): real message boxes, the process killer and the about box. IsFullVersion and
// ActivateProduct stand in for the licence check and always refuse: no key, file or setting
// makes either pass.
namespace PrinoVex.Gadgets
{
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;

    public enum Choice
    {
        OK,
        YESNO
    }

    public enum IconType
    {
        INFORMATION,
        ERROR,
        QUESTION
    }

    public static class Util
    {
        public static DialogResult ShowAlert(string p_company, string p_product, string p_text, Choice p_choice, IconType p_icon)
        {
            MessageBoxButtons buttons = p_choice == Choice.YESNO ? MessageBoxButtons.YesNo : MessageBoxButtons.OK;
            MessageBoxIcon icon = p_icon == IconType.ERROR ? MessageBoxIcon.Error : (p_icon == IconType.QUESTION ? MessageBoxIcon.Question : MessageBoxIcon.Information);
            return MessageBox.Show(p_text, p_product, buttons, icon);
        }

        public static void FindAndKillProcess(string p_name)
        {
            foreach (Process process in Process.GetProcessesByName(p_name))
            {
                process.Kill();
            }
        }

        public static void ShowAboutUs(string p_company, string p_product, string p_version, string p_url)
        {
            MessageBox.Show(p_product + Environment.NewLine + "Version " + p_version + Environment.NewLine + p_company + Environment.NewLine + p_url, "About " + p_product, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static bool IsFullVersion()
        {
            return false;
        }

        public static bool ActivateProduct(string p_product)
        {
            ShowAlert(string.Empty, p_product, "Activation of " + p_product + " failed: the product could not be activated.", Choice.OK, IconType.ERROR);
            return false;
        }
    }
}
