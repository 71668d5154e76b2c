using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// Starts the main window as on any start after the first: the per-user application folder is
/// already there, so no welcome form waits for a click.
/// </summary>
internal static class MainWindow
{
    public static MainForm New()
    {
        Directory.CreateDirectory(Paths.GetApplicationFolder());
        return new MainForm();
    }

    /// <summary>
    /// Closes the main window without its exit question.
    /// </summary>
    public static void Close(MainForm form)
    {
        form.IsExitConfirmed = true;
        form.Close();
    }
}

public class FirstRunTests
{
    [Fact]
    public void TheFirstStartShowsTheWelcomeFormAndMakesTheApplicationFolder()
    {
        string before = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        string home = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
        try
        {
            Assert.False(Directory.Exists(Paths.GetApplicationFolder()));
            bool welcomed = false;
            Timer ok = new Timer { Interval = 200 };
            ok.Tick += (s, e) => Application.OpenForms.OfType<WelcomeForm>().ToList().ForEach(f =>
            {
                welcomed = true;
                f.AcceptButton.PerformClick();
            });
            ok.Start();
            MainForm form = new MainForm();
            form.Show();
            ok.Stop();
            Assert.True(welcomed);
            Assert.True(Directory.Exists(Paths.GetApplicationFolder()));
            MainWindow.Close(form);
        }
        finally
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", before);
            if (Directory.Exists(home))
                Directory.Delete(home, true);
        }
    }

    [Fact]
    public void ResetInTheSettingsGivesTheSubPageItsDefaults()
    {
        MainForm form = MainWindow.New();
        var hidden = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
        Timer yes = new Timer { Interval = 200 };
        yes.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name == "MessageBoxForm").ToList().ForEach(f => f.DialogResult = DialogResult.Yes);
        using (SettingsForm3 settings = new SettingsForm3(form))
        {
            settings.Show();
            NumericUpDown limit = (NumericUpDown)typeof(SettingsForm3).GetField("firstSubNumeric", hidden).GetValue(settings);
            limit.Value = Constants.DefaultLimit1 * 2;
            yes.Start();
            ((Button)typeof(SettingsForm3).GetField("resetButton", hidden).GetValue(settings)).PerformClick();
            yes.Stop();
            Assert.Equal(Constants.DefaultLimit1, limit.Value);
        }
        MainWindow.Close(form);
    }

    [Fact]
    public void UncheckingDownwindAutoInSpeedModeGivesTheLimitsTheValueShown()
    {
        MainForm form = MainWindow.New();
        var hidden = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
        StochasticVariable item = new StochasticVariable();
        item.Parameter3.Visible = true;
        item.Parameter3.IsLogarithmic = true;
        item.Parameter4.Minimum = 3f;
        item.Parameter4.Scale = 2f;
        item.Parameter4.Maximum = 4f;
        ItemEditorForm2.CurrentProject = form;
        SettingsDialog3.MainForm = new ItemEditorForm2 { CurrentItem = item };
        using (SettingsDialog3 dialog = new SettingsDialog3(form, "1", "0.3", "7", "5", "1"))
        {
            dialog.Show();
            ((CheckBox)typeof(SettingsDialog3).GetField("downwindAutoCheck", hidden).GetValue(dialog)).Checked = false;
            Assert.Equal(dialog.splitValueBox.Text, dialog.splitLimitBox.Text);
            Assert.Equal(dialog.splitValueBox.Text, dialog.splitOffsetBox.Text);
        }
        MainWindow.Close(form);
    }

    [Fact]
    public void LeavingACrosswindBoxWhileTheHeightDoesNotParseDisablesOk()
    {
        MainForm form = MainWindow.New();
        var hidden = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
        ItemEditorForm2.CurrentProject = form;
        SettingsDialog3.MainForm = new ItemEditorForm2 { CurrentItem = new StochasticVariable() };
        using (SettingsDialog3 dialog = new SettingsDialog3(form, "1", "0.3", "7", "5", "1"))
        {
            dialog.Show();
            dialog.rangeLowBox.Text = "1";
            dialog.rangeHighBox.Text = "2";
            dialog.startValueBox.Text = "high";
            typeof(SettingsDialog3).GetMethod("rangeLowBox_Validated", hidden).Invoke(dialog, new object[] { dialog.rangeLowBox, EventArgs.Empty });
            Assert.False(((Button)typeof(SettingsDialog3).GetField("okButton", hidden).GetValue(dialog)).Enabled);
        }
        MainWindow.Close(form);
    }
}
