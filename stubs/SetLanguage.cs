// Stand-in for the outside language library Garvoria.LanguageLibrary (not served by any registry).
// SetLang switches the thread's UI culture and applies the form type's texts in that culture
// to the form, its controls and its menu items.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Garvoria.LanguageLibrary
{
    public static class SetLanguage
    {
        public static void SetLang(string lang, Form form, Type formType)
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);
            ComponentResourceManager resources = new ComponentResourceManager(formType);
            Apply(resources, form, "$this");
            ApplyText(resources, form.Controls);
        }

        private static void Apply(ComponentResourceManager resources, Control c, string name)
        {
            string text = resources.GetString(name + ".Text");
            if (text != null)
            {
                c.Text = text;
            }
        }

        private static void ApplyText(ComponentResourceManager resources, Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                Apply(resources, c, c.Name);
                ApplyText(resources, c.Controls);
                MenuStrip menu = c as MenuStrip;
                if (menu != null)
                {
                    foreach (ToolStripItem item in menu.Items)
                    {
                        string text = resources.GetString(item.Name + ".Text");
                        item.Text = text ?? item.Text;
                    }
                }
            }
        }
    }
}
