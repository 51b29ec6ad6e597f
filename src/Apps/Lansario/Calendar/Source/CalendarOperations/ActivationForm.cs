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

    public ActivationForm()
    {
        Label idLabel = new Label();
        idLabel.Text = "Device ID:";
        idLabel.SetBounds(10, 10, 420, 20);

        TextBox idBox = new TextBox();
        idBox.ReadOnly = true;
        idBox.Text = DeviceIdentity.GetDeviceIDText();
        idBox.SetBounds(10, 32, 420, 24);

        Label codeLabel = new Label();
        codeLabel.Text = "Activation code:";
        codeLabel.SetBounds(10, 66, 420, 20);

        codeBox.Multiline = true;
        codeBox.SetBounds(10, 88, 420, 100);

        Button okButton = new Button();
        okButton.Text = "OK";
        okButton.SetBounds(250, 200, 85, 28);
        okButton.Click += OkButton_Click;

        Button cancelButton = new Button();
        cancelButton.Text = "Cancel";
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.SetBounds(345, 200, 85, 28);

        Text = "Register";
        ClientSize = new Size(440, 240);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MinimizeBox = false;
        MaximizeBox = false;
        StartPosition = FormStartPosition.CenterScreen;
        AcceptButton = okButton;
        CancelButton = cancelButton;
        ActiveControl = codeBox;
        Controls.AddRange(new Control[] { idLabel, idBox, codeLabel, codeBox, okButton, cancelButton });
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        if (!Codec.IsValid(codeBox.Text))
        {
            MessageBox.Show("The activation code is not valid for this device.", Text);
            return;
        }

        File.WriteAllText(Codec.GetCodeFile(), codeBox.Text.Trim());
        DialogResult = DialogResult.OK;
    }
}
