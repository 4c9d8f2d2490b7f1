/*
 * A borderless, centred dialog with option buttons and a cancel button. Clicking an option stores
 * that button's Tag as a short in id and closes the form, so the caller reads id after the dialog
 * returns. Closing by Escape leaves id at its default of zero. The third button is hidden at
 * design time, and nothing here shows it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using SybeTo.Global;

namespace SybeTo.Forms
{
	public class frm_administration_sub_menu : global::DevExpress.XtraEditors.XtraForm
	{
		private short _id;

		private IContainer components;

		private global::DevExpress.XtraEditors.SimpleButton btnVcrAcquiring;

		private global::DevExpress.XtraEditors.SimpleButton btnFirst;

		private global::DevExpress.XtraEditors.SimpleButton btnThird;

		private global::DevExpress.XtraEditors.SimpleButton btnCancel;

		public short id
		{
			get
			{
				return _id;
			}
			private set
			{
				_id = value;
			}
		}

		public frm_administration_sub_menu()
		{
			KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.WI0jMlGbcXy();
			InitializeComponent();
			btnFirst.Click += OnOptionButtonClick;
			btnVcrAcquiring.Click += OnOptionButtonClick;
			btnThird.Click += OnOptionButtonClick;
			btnCancel.Click += OnOptionButtonClick;
			btnVcrAcquiring.Visible = false;
			btnVcrAcquiring.Enabled = false;
			// Both conditions must hold: VCR must be active and at least one acquiring flag must
			// be set. Otherwise the button stays hidden and disabled, as set just above.
			if (global::SybeTo.Global.Settings.Setting.device_management.IsVCRActive)
			{
				if (global::SybeTo.Global.Settings.Setting.device_management.VCRAcquiringPAXEnabled || global::SybeTo.Global.Settings.Setting.device_management.VCRAcquiringIngenicoEnabled)
				{
					btnVcrAcquiring.Visible = true;
					btnVcrAcquiring.Enabled = true;
				}
			}
			ApplyLanguage();
		}

		private void OnOptionButtonClick(object d, EventArgs e)
		{
			global::DevExpress.XtraEditors.SimpleButton simpleButton = (global::DevExpress.XtraEditors.SimpleButton)d;
			// Cancel is wired here too, but its Tag is never set. Convert.ToInt16(null) returns 0,
			// so cancelling also reports 0.
			id = Convert.ToInt16(simpleButton.Tag);
			Close();
		}

		/// <summary>
		/// Only three buttons get translated text. btnThird keeps its designer text.
		/// </summary>
		private void ApplyLanguage()
		{
			btnCancel.Text = global::SybeTo.Global.Languages.GetValue(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(1833756926 - -124129803) ^ 1957924233));
			btnFirst.Text = global::SybeTo.Global.Languages.GetValue(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-2035014935 ^ -2034913383));
			btnVcrAcquiring.Text = global::SybeTo.Global.Languages.GetValue(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1395782619 ^ -1395686999));
		}

		/// <summary>
		/// KeyPreview, set in InitializeComponent, lets the form receive this key before its child
		/// controls do.
		/// </summary>
		private void OnFormKeyUp(object d, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Escape)
			{
				Close();
			}
		}

		private void OnCancelButtonClick(object d, EventArgs e)
		{
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			btnVcrAcquiring = new global::DevExpress.XtraEditors.SimpleButton();
			btnFirst = new global::DevExpress.XtraEditors.SimpleButton();
			btnThird = new global::DevExpress.XtraEditors.SimpleButton();
			btnCancel = new global::DevExpress.XtraEditors.SimpleButton();
			SuspendLayout();
			btnVcrAcquiring.AllowFocus = false;
			btnVcrAcquiring.Anchor = (global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left);
			btnVcrAcquiring.Appearance.Font = new global::System.Drawing.Font(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-(-1787835752)) ^ 1787910992), 18f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 204);
			btnVcrAcquiring.Appearance.Options.UseFont = true;
			btnVcrAcquiring.ButtonStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			btnVcrAcquiring.Location = new global::System.Drawing.Point(13, 73);
			btnVcrAcquiring.Name = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1258338699 ^ -1258370133);
			btnVcrAcquiring.ShowFocusRectangle = global::DevExpress.Utils.DefaultBoolean.False;
			btnVcrAcquiring.Size = new global::System.Drawing.Size(310, 50);
			btnVcrAcquiring.TabIndex = 1;
			btnVcrAcquiring.Tag = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(456861951 ^ 456828179);
			btnVcrAcquiring.Text = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-697979122 ^ -698080516);
			btnVcrAcquiring.Click += OnOptionButtonClick;
			btnFirst.AllowFocus = false;
			btnFirst.Anchor = (global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left);
			btnFirst.Appearance.Font = new global::System.Drawing.Font(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-124620027 ^ 262131949 ^ -150155824), 18f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 204);
			btnFirst.Appearance.Options.UseFont = true;
			btnFirst.ButtonStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			btnFirst.Location = new global::System.Drawing.Point(13, 17);
			btnFirst.Name = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-(-469803165)) ^ 469839503);
			btnFirst.ShowFocusRectangle = global::DevExpress.Utils.DefaultBoolean.False;
			btnFirst.Size = new global::System.Drawing.Size(310, 50);
			btnFirst.TabIndex = 0;
			btnFirst.Tag = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(~1248042971 ^ -1248042644);
			btnFirst.Text = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-399071389 ^ 761454010 ^ -984222471);
			btnFirst.Click += OnOptionButtonClick;
			btnThird.AllowFocus = false;
			btnThird.Anchor = (global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left);
			btnThird.Appearance.Font = new global::System.Drawing.Font(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-480822819 ^ -819324049 ^ 746343562), 18f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 204);
			btnThird.Appearance.Options.UseFont = true;
			btnThird.ButtonStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			btnThird.Location = new global::System.Drawing.Point(13, 129);
			btnThird.Name = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(2117225506 ^ 2117321234);
			btnThird.ShowFocusRectangle = global::DevExpress.Utils.DefaultBoolean.False;
			btnThird.Size = new global::System.Drawing.Size(310, 50);
			btnThird.TabIndex = 2;
			btnThird.Tag = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-248802700 ^ -248898486);
			btnThird.Text = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-475197244 ^ -475226496);
			btnThird.Visible = false;
			btnThird.Click += OnOptionButtonClick;
			btnCancel.AllowFocus = false;
			btnCancel.Anchor = (global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
			btnCancel.Appearance.BackColor = global::System.Drawing.Color.Firebrick;
			btnCancel.Appearance.Font = new global::System.Drawing.Font(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-(-1014387118)) ^ 1014388238), 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 204);
			btnCancel.Appearance.ForeColor = global::System.Drawing.Color.White;
			btnCancel.Appearance.Options.UseBackColor = true;
			btnCancel.Appearance.Options.UseFont = true;
			btnCancel.Appearance.Options.UseForeColor = true;
			btnCancel.AppearanceHovered.BackColor = global::System.Drawing.Color.IndianRed;
			btnCancel.AppearanceHovered.Options.UseBackColor = true;
			btnCancel.AppearancePressed.BackColor = global::System.Drawing.Color.IndianRed;
			btnCancel.AppearancePressed.Options.UseBackColor = true;
			btnCancel.ButtonStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			btnCancel.ImageOptions.ImageIndex = 6;
			btnCancel.Location = new global::System.Drawing.Point(97, 204);
			btnCancel.Name = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(1568150702 - 2100543571) ^ -532338361);
			btnCancel.ShowFocusRectangle = global::DevExpress.Utils.DefaultBoolean.False;
			btnCancel.Size = new global::System.Drawing.Size(131, 50);
			btnCancel.TabIndex = 3;
			btnCancel.Text = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-329514042 ^ -329413238);
			btnCancel.Click += OnCancelButtonClick;
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new global::System.Drawing.Size(335, 264);
			base.Controls.Add(btnCancel);
			base.Controls.Add(btnThird);
			base.Controls.Add(btnFirst);
			base.Controls.Add(btnVcrAcquiring);
			base.FormBorderEffect = global::DevExpress.XtraEditors.FormBorderEffect.Glow;
			base.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.None;
			base.IconOptions.ShowIcon = false;
			base.KeyPreview = true;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-(-1787835752)) ^ 1787935540);
			base.ShowInTaskbar = false;
			base.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
			base.Tag = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1154230560 ^ -1154328458);
			KeyUp += OnFormKeyUp;
			ResumeLayout(false);
		}
	}
}
