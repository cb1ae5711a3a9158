/*
 * A Windows Forms window with one Start button. Clicking it attaches over COM to a running RFEM 5
 * instance and rewrites the effective-length settings of member 1 in the active model. The click
 * handler locks the license and reads the member's current effective lengths. It then switches on
 * the buckling-load check, sets factors U, V, Y and Z to 1.1 through 1.4, and writes the record
 * back inside a modification bracket. Errors go to a message box. The finally block unlocks the
 * license and forces a garbage collection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dlubal.RFEM5;

namespace Ergebniskomb_Abfrage
{
    public class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }
        private void startButton_Click(object sender, EventArgs e)
        {

            IApplication iApp = null;
            IModel iModel = null;
            try
            {
                // If this throws, iApp stays null, so the finally block skips the unlock.
                iApp = System.Runtime.InteropServices.Marshal.GetActiveObject("RFEM5.Application") as IApplication;

                // Lock RFEM license
                iApp.LockLicense();
                iModel = iApp.GetActiveModel();
                // Prepare operating environment
                IModelData2 iModelData = iModel.GetModelData() as IModelData2;

                // Get member by ID number



                IMember iMember = iModelData.GetMember(1, ItemAt.AtNo);

                // Get member effective lengths data



                Dlubal.RFEM5.MemberEffectiveLengths info = iMember.GetEffectiveLengths();

                // Set member number
                info.No = 1;
                // These edits only change the local copy of the record until SetEffectiveLengths
                // sends it back.
                info.CheckBucklingLoad = true;
                info.Enabled = true;

                info.FactorU = 1.1;
                info.FactorV = 1.2;
                info.FactorY = 1.3;
                info.FactorZ = 1.4;
                // The read above happens outside this bracket, and the write below happens inside
                // it, before FinishModification(true).
                iModelData.PrepareModification();

                // Set member effective lengths data

                iMember.SetEffectiveLengths(ref info);
                

                // Complete operating environment


                iModelData.FinishModification(true);

            }
            catch (Exception exc)
            {

                // Show exception message
                System.Windows.Forms.MessageBox.Show(exc.Message, exc.Source, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                // Release COM object
                iModel = null;

                // Unlock RFEM license
                if (iApp != null)
                {
                    iApp.UnlockLicense();
                    iApp = null;
                }

                // Free unused proxy objects of runtime-callable wrapper
                GC.Collect();
                // Waiting for finalizers lets collected COM wrappers release their RFEM references
                // before the handler returns.
                GC.WaitForPendingFinalizers();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so here only the base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.startButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(108, 48);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(75, 23);
            this.startButton.TabIndex = 2;
            this.startButton.Text = "Start";
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(297, 123);
            this.Controls.Add(this.startButton);
            this.Name = "Form1";
            this.Text = "Form1";
            this.ResumeLayout(false);

        }

        private Button startButton;
        private System.ComponentModel.IContainer components = null;
    }
}
