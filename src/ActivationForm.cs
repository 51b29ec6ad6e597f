using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Registration dialog: shows the device id and takes the activation code issued for it.
/// </summary>
public sealed class ActivationForm : Form
{
    private TextBox codeBox = new TextBox();
    private Label messageLabel = new Label();

    public ActivationForm()
    {
        Label idLabel = new Label();
        idLabel.Text = DisplayManager.Config.GetPages().GetRegister().GetDeviceId();
        idLabel.SetBounds(10, 10, 420, 20);

        TextBox idBox = new TextBox();
        idBox.ReadOnly = true;
        idBox.TabStop = false;
        idBox.Text = DeviceIdentity.GetDeviceIDText();
        idBox.SetBounds(10, 32, 420, 24);

        Label codeLabel = new Label();
        codeLabel.Text = DisplayManager.Config.GetPages().GetRegister().GetCode();
        codeLabel.SetBounds(10, 66, 420, 20);

        codeBox.Multiline = true;
        codeBox.SetBounds(10, 88, 420, 100);

        Button okButton = new Button();
        okButton.Text = DisplayManager.Config.GetPages().GetRegister().GetOk();
        okButton.SetBounds(250, 200, 85, 28);
        okButton.Click += OkButton_Click;

        Button cancelButton = new Button();
        cancelButton.Text = DisplayManager.Config.GetPages().GetRegister().GetCancel();
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.SetBounds(345, 200, 85, 28);

        messageLabel.SetBounds(10, 200, 230, 28);

        Text = DisplayManager.Config.GetPages().GetRegister().GetCaption();
        ClientSize = new Size(440, 240);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MinimizeBox = false;
        MaximizeBox = false;
        StartPosition = FormStartPosition.CenterScreen;
        AcceptButton = okButton;
        CancelButton = cancelButton;
        Controls.AddRange(new Control[] { idLabel, idBox, codeLabel, codeBox, messageLabel, okButton, cancelButton });
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        if (!Codec.IsValid(codeBox.Text))
        {
            messageLabel.Text = DisplayManager.Config.GetPages().GetRegister().GetInvalid();
            return;
        }

        File.WriteAllText(Codec.GetCodeFile(), codeBox.Text.Trim());
        DialogResult = DialogResult.OK;
    }
}
