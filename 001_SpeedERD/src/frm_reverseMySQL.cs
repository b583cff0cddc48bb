/*
 * MySQL reverse-engineering wizard. Step1 gathers the connection and database, step2 lists tables,
 * and step3 turns the chosen tables into a diagram project that Finish hands back as MySQL. Unlike
 * the other two wizards, step1 owns the connection fields.
 */
using YellowLib;

namespace SpeedERD
{
    // MySQL to diagram wizard: connection and database, tables, generated diagram.
    public class frm_reverseMySQL : frm_reverseWizard
    {
        internal ReverseLicence LicenseInfo => licence;
        readonly ucReverseMySQL_STEP1 step1 = new ucReverseMySQL_STEP1();
        readonly ucReverseMySQL_STEP2 step2 = new ucReverseMySQL_STEP2();
        readonly ucReverseMySQL_STEP3 step3 = new ucReverseMySQL_STEP3();

        public frm_reverseMySQL()
        {
            Text = "MySQL";
            step1.SetParentForm(this);
            step2.SetForm(this);
            SetSteps(step1, step2, step3);
        }

        internal MySQLConnectionInfo GetConnInfo() => step1.GetConnectionInfo();
        internal void SetBtnStart_Enable() => btnNext.Enabled = true;
        internal void AllowNextButton() => btnNext.Enabled = true;
        internal void DisAllowNexttButton() => btnNext.Enabled = false;

        /// <summary>
        /// Leaving the first page is refused until a database is picked, even when Next is enabled.
        /// </summary>
        protected override bool CanLeave(int i) => i != 0 || step1.IsDatabaseSelected();

        protected override bool Entered(int i)
        {
            if (i == 0) return step1.IsDatabaseSelected();
            if (i == 1)
            {
                step2.LoadTables();
                return step2.GetExportTables().Count > 0;
            }
            // Connection info is read from step1 again here, so step3 uses the latest entries.
            step3.SetConnectionInfo(GetConnInfo());
            step3.GenerateDiagram(step2.GetExportTables());
            return true;
        }

        protected override void Finish() => HandBack(step3.GetProject(), DatabaseType.MySQL);
    }
}
