using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class RegistrationTests
{
    [Fact]
    public void TheDialogShowsTheDeviceIdAndRefusesAWrongOrEmptyCode()
    {
        using (var dialog = new ActivationForm())
        {
            dialog.Show();
            Assert.Matches("^[0-9A-F]{40}$", dialog.Controls.OfType<TextBox>().Single(box => box.ReadOnly).Text);

            TextBox codeBox = dialog.Controls.OfType<TextBox>().Single(box => !box.ReadOnly);
            foreach (string code in new[] { "", "not a code", Convert.ToBase64String(new byte[256]) })
            {
                codeBox.Text = code;
                ((Button)dialog.AcceptButton).PerformClick();
                Assert.Equal(DialogResult.None, dialog.DialogResult);
            }
            Assert.Contains(dialog.Controls.OfType<Label>(), label => label.Text == DisplayManager.Config.GetPages().GetRegister().GetInvalid());
            dialog.Close();
        }
        Assert.False(File.Exists(Codec.GetCodeFile()));

        Codec.Reload();
        Assert.False(DisplayManager.UseDefaults);
        TheProgram.MonthPage.OnCommand(52, null);
        SelectionList menu = (SelectionList)TheProgram.Form.GetActiveDialog();
        Assert.Equal(DisplayManager.Config.GetPages().GetRegister().GetTitle(), menu.GetItems()[3].GetTitle());
        TheProgram.Form.CloseActiveDialog();
    }

    [Fact]
    public void AStoredWrongCodeLeavesTheProgramUnregisteredAndTheViewModeReset()
    {
        SettingsBundle settings = DisplayManager.Settings;
        string settingsFile = AssetCache.GetAppDirectory() + StringTable.Get(196017580);
        try
        {
            File.WriteAllText(Codec.GetCodeFile(), Convert.ToBase64String(new byte[256]));
            Codec.Reload();
            Assert.False(DisplayManager.UseDefaults);

            DisplayManager.Settings.GetGeneral().SetViewMode(SettingsBundle.ViewMode.Strict);
            DisplayManager.SaveSettings();
            DisplayManager.LoadSettings();
            Assert.Equal(SettingsBundle.ViewMode.None, DisplayManager.Settings.GetGeneral().GetViewMode());
        }
        finally
        {
            File.Delete(Codec.GetCodeFile());
            File.Delete(settingsFile);
            settings.GetGeneral().SetViewMode(SettingsBundle.ViewMode.None);
            DisplayManager.Settings = settings;
        }
    }
}
