/*
 * Lets the user edit the IDE preferences and write them to disk. Either constructor builds the
 * controls and sets up glass, or falls back to an aqua background; the one taking an
 * IDEPreferences then copies its three values into the plugin checkbox, the plugin path box and
 * the template editor. Apply and OK both rebuild an IDEPreferences from those controls and call
 * Save, which writes nasmdevide.conf in the current working directory.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsAPICodePack.Shell;

namespace NASM_Develop_IDE
{
    /// <summary>
    /// IDEPreferencesWindow Class
    /// Form Used For The Purpose Of Editing And Saving IDE Preferences, As Well As Default Project Templates.
    /// </summary>
    public partial class IDEPreferencesWindow : GlassForm
    {
        // Constructor
        public IDEPreferencesWindow()
        {
            this.InitializeComponent();
            // Controls are found by the Name strings set in InitializeComponent, so renaming a
            // control there makes this lookup yield null.
            TextBoxHighlighter.Highlight(this.generalSection.Controls["defaultPluginBinPath"] as TextBox, "Enter Plugin Path (Leave Blank For The Default Path)");
            this.AeroGlassCompositionChanged += this.PreferencesWindow_AeroGlassCompositionChanged;
            // With glass, the panel is kept out of the glass area so its controls stay readable;
            // without it, the form uses the same aqua as the panel.
            if (GlassForm.AeroGlassCompositionEnabled)
            {
                this.ExcludeControlFromAeroGlass(this.panel);
            }
            else
            {
                this.BackColor = Color.Aqua;
            }
        }

        // This Constructor Assumes The Preference File Was Found, So It Loads It
        public IDEPreferencesWindow(IDEPreferences conf)
        {
            this.InitializeComponent();
            TextBoxHighlighter.Highlight(this.generalSection.Controls["defaultPluginBinPath"] as TextBox, "Enter Plugin Path (Leave Blank For The Default Path)");
            this.AeroGlassCompositionChanged += this.PreferencesWindow_AeroGlassCompositionChanged;
            if (GlassForm.AeroGlassCompositionEnabled)
            {
                this.ExcludeControlFromAeroGlass(this.panel);
            }
            else
            {
                this.BackColor = Color.Aqua;
            }
            (this.generalSection.Controls["allowPlugins"] as CheckBox).Checked    = conf.AllowPlugins;
            this.generalSection.Controls["defaultPluginBinPath"].Text             = conf.PluginBinPath;
            this.projectDefaultsSection.Controls["templateEditor"].Text            = conf.NASMTemplate;
        }

        /// <summary>
        /// Handles composition being switched while the window is open; Invalidate repaints the
        /// form so the panel shows against the new background.
        /// </summary>
        private void PreferencesWindow_AeroGlassCompositionChanged(object sender, AeroGlassCompositionChangedEventArgs e)
        {
            if (e.GlassAvailable)
            {
                this.ExcludeControlFromAeroGlass(this.panel);
                this.Invalidate();
            }
            else
            {
                this.BackColor = Color.Aqua;
            }
        }

        /// <summary>
        /// Saves without closing the dialog, so editing can continue.
        /// </summary>
        private void apply_Click(object sender, EventArgs e)
        {
            new IDEPreferences()
            {
                AllowPlugins               = (this.generalSection.Controls["allowPlugins"] as CheckBox).Checked,
                PluginBinPath              = this.generalSection.Controls["defaultPluginBinPath"].Text,
                NASMTemplate               = this.projectDefaultsSection.Controls["templateEditor"].Text
            }.Save();
        }

        /// <summary>
        /// Saves exactly as Apply does; the button's DialogResult of OK then closes the dialog
        /// after this handler returns.
        /// </summary>
        private void okay_Click(object sender, EventArgs e)
        {
            new IDEPreferences()
            {
                AllowPlugins               = (this.generalSection.Controls["allowPlugins"] as CheckBox).Checked,
                PluginBinPath              = this.generalSection.Controls["defaultPluginBinPath"].Text,
                NASMTemplate               = this.projectDefaultsSection.Controls["templateEditor"].Text
            }.Save();
        }

        private void cancel_Click(object sender, EventArgs e)
        {

        }
    }
}
