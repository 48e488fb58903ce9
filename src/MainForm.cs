/*
 * Application entry point and top-level window. Main starts the message loop on an STA thread with
 * a MainForm. The form's constructor builds the designer-made PodcastSubscriptionView and then
 * wires it to a new PodcastSubscription that uses a live XmlFetcher and AudioPlayer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TDPC
{
    public class MainForm : Form
    {
        private PodcastSubscription subscription_;

        private TDPC.PodcastSubscriptionView TheSubscriptionView;

        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // Must be called before any window is created, so it precedes the MainForm
            // construction below.
            Application.SetCompatibleTextRenderingDefault(false);

            Application.Run(new MainForm());
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public MainForm()
        {
            // Must run first, because TheSubscriptionView stays null until this creates the
            // control, and PodcastSubscription subscribes to the view's events in its constructor.
            InitializeComponent();

            subscription_ = new PodcastSubscription(TheSubscriptionView, new XmlFetcher(), new AudioPlayer());
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.TheSubscriptionView = new TDPC.PodcastSubscriptionView();
            this.SuspendLayout();
            // 
            // TheSubscriptionView
            // 
            this.TheSubscriptionView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TheSubscriptionView.Location = new System.Drawing.Point(12, 12);
            this.TheSubscriptionView.Name = "TheSubscriptionView";
            this.TheSubscriptionView.Size = new System.Drawing.Size(443, 371);
            this.TheSubscriptionView.TabIndex = 0;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(467, 395);
            this.Controls.Add(this.TheSubscriptionView);
            this.Name = "MainForm";
            this.Text = "TDPC";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
