/*
 * Shows a borderless, topmost confirmation dialog for disconnecting one client. The caller must
 * set HashConnection, HaahUser and ClientNumber before the form loads, because Load reads the
 * login name from HaahUser under that number. OK sends the ASCII text "quit" over the TcpClient
 * stored in HashConnection under the same number, closes it and closes the dialog. Cancel only
 * closes the dialog. Paint draws a gradient title strip behind the topic label and a one-pixel
 * frame, since the form has no border of its own.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using Microsoft.Reporting.WinForms;
using System.Data.Sql;
using System.Net.Sockets;
namespace AdminControl
{
    public class ConfirmClose : Form
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Key used to look up this client in both hashtables; the same number must be present in
        /// each.
        /// </summary>
        int clientNumber;
        Hashtable hashConnection;
        Hashtable hashUser;

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancle;
        private System.Windows.Forms.Label lbtopic;
        private System.Windows.Forms.Label lbMessage;

        public Hashtable HaahUser
        {
            get { return hashUser; }
            set { hashUser = value; }
        }
        public Hashtable HashConnection
        {
            get { return hashConnection; }
            set { hashConnection = value; }
        }  
        public int ClientNumber
        {
            get { return clientNumber; }
            set { clientNumber = value; }
        }

        /// <summary>
        /// A missing hashtable entry leaves tcp null, so GetStream throws; that and any write error
        /// are swallowed here. The finally block closes the client again whether or not the write
        /// succeeded.
        /// </summary>
        private void CloseConnection()
        {
            TcpClient tcp = null;
            try
            {
                tcp = (TcpClient)hashConnection[clientNumber];
                NetworkStream sendStream = tcp.GetStream();
                byte[] buffered = Encoding.ASCII.GetBytes("quit");
                sendStream.Write(buffered, 0, buffered.Length);
                sendStream.Close();
                tcp.Close();
            }
            catch (Exception) { }
            finally
            {
                if (tcp != null) tcp.Close();
            }
        }
        public ConfirmClose()
        {
            InitializeComponent();
        }

        private void buttonCancle_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// CloseConnection swallows its own errors, so only the UserInfo lookup can stop Close: a
        /// missing entry throws on CustomID and the dialog stays open after the connection is
        /// already closed.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                CloseConnection();
                int customID = ((UserInfo)hashUser[clientNumber]).CustomID;
                Close();
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Throws if HaahUser has no UserInfo under ClientNumber, because _loginName is read from a
        /// null entry.
        /// </summary>
        private void ConfirmClose_Load(object sender, EventArgs e)
        {
            lbtopic.Text = "Information.";
            lbMessage.Text = string.Format("คุณต้องการที่จะตัดการเชื่อมต่อของคุณ {0} ใช่หรือไม่.", ((UserInfo)hashUser[clientNumber])._loginName);
        }


        #region ช่วยทำให้สวยงาม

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
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancle = new System.Windows.Forms.Button();
            this.lbtopic = new System.Windows.Forms.Label();
            this.lbMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(213, 84);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(59, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancle
            // 
            this.buttonCancle.Location = new System.Drawing.Point(278, 84);
            this.buttonCancle.Name = "buttonCancle";
            this.buttonCancle.Size = new System.Drawing.Size(60, 23);
            this.buttonCancle.TabIndex = 1;
            this.buttonCancle.Text = "Cancle";
            this.buttonCancle.UseVisualStyleBackColor = true;
            this.buttonCancle.Click += new System.EventHandler(this.buttonCancle_Click);
            // 
            // lbtopic
            // 
            this.lbtopic.AutoSize = true;
            this.lbtopic.BackColor = System.Drawing.Color.Transparent;
            this.lbtopic.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbtopic.ForeColor = System.Drawing.Color.White;
            this.lbtopic.Location = new System.Drawing.Point(6, 4);
            this.lbtopic.Name = "lbtopic";
            this.lbtopic.Size = new System.Drawing.Size(87, 16);
            this.lbtopic.TabIndex = 3;
            this.lbtopic.Text = "หัวข้อบ้างอย่าง";
            // 
            // lbMessage
            // 
            this.lbMessage.AutoSize = true;
            this.lbMessage.BackColor = System.Drawing.Color.Transparent;
            this.lbMessage.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMessage.ForeColor = System.Drawing.Color.Black;
            this.lbMessage.Location = new System.Drawing.Point(45, 42);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new System.Drawing.Size(87, 16);
            this.lbMessage.TabIndex = 4;
            this.lbMessage.Text = "ข้อความบ้างอย่าง";
            this.lbMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ConfirmClose
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(350, 120);
            this.Controls.Add(this.lbMessage);
            this.Controls.Add(this.lbtopic);
            this.Controls.Add(this.buttonCancle);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ConfirmClose";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ConfirmClose";
            this.TopMost = true;
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ConfirmClose_Paint);
            this.Load += new System.EventHandler(this.ConfirmClose_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// The two 175-pixel halves span the 350-pixel client width at 22 pixels high, behind
        /// lbtopic at (6, 4). The first runs dark to light and the second light to dark, so the
        /// strip is brightest in the middle.
        /// </summary>
        private void ConfirmClose_Paint(object sender, PaintEventArgs e)
        {
            Graphics graph = e.Graphics;
            Rectangle rect = new Rectangle(0, 0, 175, 22);
            Rectangle rect2 = new Rectangle(175, 0, 175, 22);


            // DrawRectangle covers width + 1 by height + 1 pixels, so 349 x 119 exactly frames the
            // 350 x 120 client area.
            Rectangle rect3 = new Rectangle(0, 0, 349, 119);

            System.Drawing.Drawing2D.LinearGradientBrush LGB = new System.Drawing.Drawing2D.LinearGradientBrush(rect, Color.FromArgb(87, 148, 160), Color.FromArgb(209, 230, 243), System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
            System.Drawing.Drawing2D.LinearGradientBrush LGB2 = new System.Drawing.Drawing2D.LinearGradientBrush(rect2, Color.FromArgb(209, 230, 243), Color.FromArgb(87, 148, 160), System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
            Pen _pen = new Pen(Color.FromArgb(63, 119, 143), 1.0f);

            graph.FillRectangle(LGB, rect);
            graph.FillRectangle(LGB2, rect2);
            graph.DrawRectangle(_pen, rect3);
            // The brushes and the pen are created on every paint, so each is disposed here to
            // release its GDI+ handle.
            LGB.Dispose();
            LGB2.Dispose();
            _pen.Dispose();

        } 
        #endregion



    }
}
