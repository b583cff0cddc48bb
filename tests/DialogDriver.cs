using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

// Message boxes are found through the one Application.OpenForms, so tests that show them must not run side by side.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Drives a WinForms dialog as its user does: reads its controls, calls its handlers, reads and closes the message boxes it shows.
static class DialogDriver
{
    const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

    public static T Get<T>(object form, string field) => (T)form.GetType().GetField(field, All).GetValue(form);

    public static void Set(object form, string field, object value) => form.GetType().GetField(field, All).SetValue(form, value);

    public static T Prop<T>(object form, string property) => (T)form.GetType().GetProperty(property, All).GetValue(form);

    public static void Call(object form, string method, params object[] args)
    {
        try { form.GetType().GetMethods(All).First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(form, args); }
        catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
    }

    public static void Click(object form, string handler) => Call(form, handler, form, EventArgs.Empty);

    public static List<string> MessagesDuring(Action act)
    {
        var shown = new List<string>();
        using (var timer = new Timer { Interval = 50 })
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    shown.Add((string)box.GetType().GetField("msgbox_text", All)?.GetValue(box) ?? box.Text);
                    box.Close();
                }
            };
            timer.Start();
            act();
        }
        return shown;
    }

    /// <summary>Runs act, pressing the button named answer on each message box it shows (closing boxes without one).</summary>
    public static void Answering(string answer, Action act)
    {
        using (var timer = new Timer { Interval = 50 })
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    Button yes = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == answer);
                    if (yes != null) yes.PerformClick(); else box.Close();
                }
            };
            timer.Start();
            act();
        }
    }
}
