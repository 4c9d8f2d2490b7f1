namespace Ixdator
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.worker_get_files = new System.ComponentModel.BackgroundWorker();
            this.worker_merge = new System.ComponentModel.BackgroundWorker();
            this.timer_elapsed = new System.Windows.Forms.Timer(this.components);
            this.main_progress = new System.Windows.Forms.ProgressBar();
            this.sub_progress = new System.Windows.Forms.ProgressBar();
            this.edit_path = new System.Windows.Forms.TextBox();
            this.label_action = new System.Windows.Forms.Label();
            this.label_downloading_progress = new System.Windows.Forms.Label();
            this.label_downloading_progress_desc = new System.Windows.Forms.Label();
            this.label_timer = new System.Windows.Forms.Label();
            this.label_main_process = new System.Windows.Forms.Label();
            this.label_sub_process = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // worker_get_files
            // 
            this.worker_get_files.WorkerReportsProgress = true;
            this.worker_get_files.WorkerSupportsCancellation = true;
            this.worker_get_files.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_get_files_DoWork);
            this.worker_get_files.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_get_files_RunWorkerCompleted);
            // 
            // worker_merge
            // 
            this.worker_merge.WorkerReportsProgress = true;
            this.worker_merge.WorkerSupportsCancellation = true;
            this.worker_merge.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_merge_DoWork);
            this.worker_merge.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_merge_RunWorkerCompleted);
            // 
            // timer_elapsed
            // 
            this.timer_elapsed.Enabled = true;
            this.timer_elapsed.Interval = 500;
            this.timer_elapsed.Tick += new System.EventHandler(this.timer_elapsed_Tick);
            // 
            // main_progress
            // 
            this.main_progress.Location = new System.Drawing.Point(12, 39);
            this.main_progress.Name = "main_progress";
            this.main_progress.Size = new System.Drawing.Size(513, 30);
            this.main_progress.TabIndex = 1;
            // 
            // sub_progress
            // 
            this.sub_progress.Location = new System.Drawing.Point(12, 164);
            this.sub_progress.Name = "sub_progress";
            this.sub_progress.Size = new System.Drawing.Size(513, 30);
            this.sub_progress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.sub_progress.TabIndex = 5;
            // 
            // edit_path
            // 
            this.edit_path.Enabled = false;
            this.edit_path.Location = new System.Drawing.Point(12, 77);
            this.edit_path.Name = "edit_path";
            this.edit_path.Size = new System.Drawing.Size(513, 20);
            this.edit_path.TabIndex = 2;
            // 
            // label_action
            // 
            this.label_action.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.label_action.Location = new System.Drawing.Point(12, 113);
            this.label_action.Name = "label_action";
            this.label_action.Size = new System.Drawing.Size(513, 21);
            this.label_action.TabIndex = 3;
            this.label_action.Text = "label_action";
            this.label_action.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_downloading_progress
            // 
            this.label_downloading_progress.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.label_downloading_progress.Location = new System.Drawing.Point(12, 197);
            this.label_downloading_progress.Name = "label_downloading_progress";
            this.label_downloading_progress.Size = new System.Drawing.Size(513, 13);
            this.label_downloading_progress.TabIndex = 6;
            this.label_downloading_progress.Text = "label_downloading_progress";
            this.label_downloading_progress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_downloading_progress_desc
            // 
            this.label_downloading_progress_desc.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.label_downloading_progress_desc.Location = new System.Drawing.Point(12, 212);
            this.label_downloading_progress_desc.Name = "label_downloading_progress_desc";
            this.label_downloading_progress_desc.Size = new System.Drawing.Size(513, 13);
            this.label_downloading_progress_desc.TabIndex = 7;
            this.label_downloading_progress_desc.Text = "label_downloading_progress_desc";
            this.label_downloading_progress_desc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_timer
            // 
            this.label_timer.AutoSize = true;
            this.label_timer.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.label_timer.Location = new System.Drawing.Point(483, 231);
            this.label_timer.Name = "label_timer";
            this.label_timer.Size = new System.Drawing.Size(39, 17);
            this.label_timer.TabIndex = 8;
            this.label_timer.Text = "00:00";
            // 
            // label_main_process
            // 
            this.label_main_process.AutoSize = true;
            this.label_main_process.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.label_main_process.Location = new System.Drawing.Point(12, 15);
            this.label_main_process.Name = "label_main_process";
            this.label_main_process.Size = new System.Drawing.Size(113, 21);
            this.label_main_process.TabIndex = 0;
            this.label_main_process.Text = "Main progress:";
            // 
            // label_sub_process
            // 
            this.label_sub_process.AutoSize = true;
            this.label_sub_process.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.label_sub_process.Location = new System.Drawing.Point(12, 137);
            this.label_sub_process.Name = "label_sub_process";
            this.label_sub_process.Size = new System.Drawing.Size(74, 21);
            this.label_sub_process.TabIndex = 4;
            this.label_sub_process.Text = "Progress:";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 257);
            this.ControlBox = false;
            this.Controls.Add(this.label_sub_process);
            this.Controls.Add(this.label_main_process);
            this.Controls.Add(this.label_timer);
            this.Controls.Add(this.label_downloading_progress_desc);
            this.Controls.Add(this.label_downloading_progress);
            this.Controls.Add(this.label_action);
            this.Controls.Add(this.edit_path);
            this.Controls.Add(this.sub_progress);
            this.Controls.Add(this.main_progress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ZenvaLin";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.BackgroundWorker worker_get_files;
        private System.ComponentModel.BackgroundWorker worker_merge;
        private System.Windows.Forms.Timer timer_elapsed;
        private System.Windows.Forms.ProgressBar main_progress;
        private System.Windows.Forms.ProgressBar sub_progress;
        private System.Windows.Forms.TextBox edit_path;
        private System.Windows.Forms.Label label_action;
        private System.Windows.Forms.Label label_downloading_progress;
        private System.Windows.Forms.Label label_downloading_progress_desc;
        private System.Windows.Forms.Label label_timer;
        private System.Windows.Forms.Label label_main_process;
        private System.Windows.Forms.Label label_sub_process;
    }
}
