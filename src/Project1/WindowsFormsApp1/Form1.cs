/*
 * Shows a Stimulsoft report filled with fixed sample data when either button is clicked. Each
 * handler builds the same three in-memory tables (one part row, three delay rows, two description
 * rows), loads a report template from beside the executable, compiles it and opens its viewer. The
 * two handlers differ only in how the tables reach the report: one registers each table on its
 * own, the other wraps them in a DataSet and rebuilds the report dictionary from it. No state is
 * kept between clicks; every click creates new tables and a new report.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace WindowsFormsApp1
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            #region ساخت جدول

            // Columns are added by name only, so each one is string-typed; numeric-looking values
            // such as durations are stored as text.
            DataTable dt = new DataTable();
            dt.Columns.Add("PartsNumber");
            dt.Columns.Add("PartName");
            DataRow dr;

            dr = dt.NewRow();
            dr["PartsNumber"] = "1111";
            dr["PartName"] = "قطعه 1";
            dt.Rows.Add(dr);




            // Three rows, so the report receives more than one delay record to list.
            DataTable dtDelay = new DataTable();
            dtDelay.Columns.Add("DelayName");
            dtDelay.Columns.Add("NoteDelay");
            dtDelay.Columns.Add("DurationDelay");

            dr = dtDelay.NewRow();
            dr["DelayName"] = "تاخیر 1";
            dr["NoteDelay"] = "توضیح 1";
            dr["DurationDelay"] = "10";
            dtDelay.Rows.Add(dr);

            dr = dtDelay.NewRow();
            dr["DelayName"] = "تاخیر 2";
            dr["NoteDelay"] = "توضیح 2";
            dr["DurationDelay"] = "30";
            dtDelay.Rows.Add(dr);

            dr = dtDelay.NewRow();
            dr["DelayName"] = "تاخیر 3";
            dr["NoteDelay"] = "توضیح 3";
            dr["DurationDelay"] = "10";
            dtDelay.Rows.Add(dr);



            // Two rows with different values, matching the column names used by the other handler.
            DataTable dtDesc = new DataTable();
            dtDesc.Columns.Add("DescWork");
            dtDesc.Columns.Add("SystemName");
            dtDesc.Columns.Add("DateRepair");
            dtDesc.Columns.Add("durationRepair");


            dr = dtDesc.NewRow();
            dr["DescWork"] = "توضیح 1";
            dr["SystemName"] = "سیستم 1";
            dr["DateRepair"] = "1401/04/20";
            dr["durationRepair"] = "50";
            dtDesc.Rows.Add(dr);


            dr = dtDesc.NewRow();
            dr["DescWork"] = "توضیح 2";
            dr["SystemName"] = "سیستم 2";
            dr["DateRepair"] = "1401/04/10";
            dr["durationRepair"] = "90";
            dtDesc.Rows.Add(dr);

            #endregion

            #region ساخت نمایشگر و پرینتر
            Stimulsoft.Report.StiReport sr = new Stimulsoft.Report.StiReport();
            string relativePath = "Report\\ReportTest.mrt";

            // BaseDirectory is the folder the program runs from, so the template must be copied
            // next to the executable under a Report subfolder.
            string fullPath = AppDomain.CurrentDomain.BaseDirectory + relativePath;
            sr.Load(fullPath);
            sr.Compile();

            // RegData names each registered table after its TableName, so the names are set first
            // and must match the data source names the template expects.
            dtDelay.TableName = "dtDelay";
            dt.TableName = "dtPart";
            dtDesc.TableName = "dtDesc";

            sr.RegData(dtDelay);
            sr.RegData(dt);
            sr.RegData(dtDesc);

            // Opens the viewer window, from which the report can be printed.
            sr.Show();


            #endregion



        }

        /// <summary>
        /// Same data and template as button1_Click; only the way the data is registered differs.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            #region ساخت جدول

            DataTable dt = new DataTable();
            dt.Columns.Add("PartsNumber");
            dt.Columns.Add("PartName");
            DataRow dr;

            dr = dt.NewRow();
            dr["PartsNumber"] = "1111";
            dr["PartName"] = "قطعه 1";
            dt.Rows.Add(dr);




            DataTable dtDelay = new DataTable();
            dtDelay.Columns.Add("DelayName");
            dtDelay.Columns.Add("NoteDelay");
            dtDelay.Columns.Add("DurationDelay");

            dr = dtDelay.NewRow();
            dr["DelayName"] = "تاخیر 1";
            dr["NoteDelay"] = "توضیح 1";
            dr["DurationDelay"] = "10";
            dtDelay.Rows.Add(dr);

            dr = dtDelay.NewRow();
            dr["DelayName"] = "تاخیر 2";
            dr["NoteDelay"] = "توضیح 2";
            dr["DurationDelay"] = "30";
            dtDelay.Rows.Add(dr);

            dr = dtDelay.NewRow();
            dr["DelayName"] = "تاخیر 3";
            dr["NoteDelay"] = "توضیح 3";
            dr["DurationDelay"] = "10";
            dtDelay.Rows.Add(dr);



            DataTable dtDesc = new DataTable();
            dtDesc.Columns.Add("DescWork");
            dtDesc.Columns.Add("SystemName");
            dtDesc.Columns.Add("DateRepair");
            dtDesc.Columns.Add("durationRepair");


            dr = dtDesc.NewRow();
            dr["DescWork"] = "توضیح 1";
            dr["SystemName"] = "سیستم 1";
            dr["DateRepair"] = "1401/04/20";
            dr["durationRepair"] = "50";
            dtDesc.Rows.Add(dr);


            dr = dtDesc.NewRow();
            dr["DescWork"] = "توضیح 2";
            dr["SystemName"] = "سیستم 2";
            dr["DateRepair"] = "1401/04/10";
            dr["durationRepair"] = "90";
            dtDesc.Rows.Add(dr);

            #endregion

            #region ساخت نمایشگر و پرینتر
            Stimulsoft.Report.StiReport sr = new Stimulsoft.Report.StiReport();
            string relativePath = "Report\\ReportTest.mrt";

            string fullPath = AppDomain.CurrentDomain.BaseDirectory + relativePath;
            sr.Load(fullPath);
            sr.Compile();

            // The DataSet name "ds" is the name under which the tables are registered below.
            DataSet ds = new DataSet("ds");


            dtDelay.TableName = "dtDelay";
            dt.TableName = "dtPart";
            dtDesc.TableName = "dtDesc";

            ds.Tables.Add(dt);
            ds.Tables.Add(dtDelay);
            ds.Tables.Add(dtDesc);



            // Clearing removes the data sources saved in the template, so the dictionary holds
            // only what is registered next.
            sr.Dictionary.Clear();
            sr.RegData("ds", ds);

            // Rebuilds the dictionary's data sources from the registered DataSet, one per table,
            // after the clear above left it empty.
            sr.Dictionary.Synchronize();

            sr.Show();


            #endregion

        }
    }
}
