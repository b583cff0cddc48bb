using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using YellowLib;

namespace SpeedERD
{
    // Frame of the reverse-engineering wizards: one step at a time, Back/Next; Next on the last step finishes.
    public abstract class frm_reverseWizard : XtraForm
    {
        readonly Panel pnlStep = new Panel { Dock = DockStyle.Fill };
        protected readonly SimpleButton btnBack = new SimpleButton { Text = "Back", Size = new Size(90, 28), Location = new Point(300, 8) };
        protected readonly SimpleButton btnNext = new SimpleButton { Text = "Next", Size = new Size(90, 28), Location = new Point(400, 8) };
        Control[] steps;
        protected int step = -1;
        frmProjectStart startForm;
        internal readonly ReverseLicence licence = new ReverseLicence();

        // frmProjectStart opens the wizard; the finished diagram goes back to it through ApplyProject.
        internal void SetProjectStartForm(frmProjectStart f) { startForm = f; licence.startForm = f; }

        protected void HandBack(Project project, DatabaseType type)
        {
            startForm?.ApplyProject(project, type);
            DialogResult = DialogResult.OK;
        }

        protected void SetSteps(params Control[] all)
        {
            steps = all;
            ClientSize = new Size(500, 460);
            StartPosition = FormStartPosition.CenterParent;
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 44 };
            buttons.Controls.AddRange(new Control[] { btnBack, btnNext });
            Controls.Add(pnlStep);
            Controls.Add(buttons);
            btnBack.Click += (s, e) => ShowStep(step - 1);
            btnNext.Click += (s, e) => { if (step == steps.Length - 1) Finish(); else if (CanLeave(step)) ShowStep(step + 1); };
            ShowStep(0);
        }

        protected void ShowStep(int i)
        {
            step = i;
            pnlStep.Controls.Clear();
            steps[i].Dock = DockStyle.Fill;
            pnlStep.Controls.Add(steps[i]);
            btnBack.Enabled = i > 0;
            btnNext.Text = i == steps.Length - 1 ? "Finish" : "Next";
            btnNext.Enabled = Entered(i);
        }

        /// <summary>Runs when step i is shown; tells whether Next starts enabled.</summary>
        protected abstract bool Entered(int i);
        protected virtual bool CanLeave(int i) => true;
        protected abstract void Finish();

        /// <summary>Connection page of the wizards that have no step 1 control: one labelled box per field.</summary>
        protected static Panel ConnectionPage(params TextEdit[] boxes)
        {
            Panel page = new Panel();
            string[] names = { "Host", "Port", "Database", "User", "Password" };
            for (int i = 0; i < boxes.Length; i++)
            {
                page.Controls.Add(new LabelControl { Text = names[i], Location = new Point(30, 40 + i * 36), Size = new Size(100, 20) });
                boxes[i].Location = new Point(140, 38 + i * 36);
                boxes[i].Size = new Size(220, 22);
                page.Controls.Add(boxes[i]);
            }
            boxes[boxes.Length - 1].UseSystemPasswordChar = true;
            return page;
        }
    }

    // The main window's licence state as the reverse steps read it, under each step's names; false without a start form.
    internal class ReverseLicence
    {
        internal frmProjectStart startForm;
        internal bool IsValid => startForm != null && startForm.mainForm != null && startForm.mainForm.IsLicenseActivated;
        internal ReverseLicence License => this;
        internal ReverseLicence Main => this;
        internal ReverseLicence mainUI => this;
        internal bool bPremiumUser => IsValid;
        internal bool m_bSwitchedFromTrial => IsValid;
    }
}
