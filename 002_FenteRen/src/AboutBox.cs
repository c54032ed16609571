/*
 * Shows a fixed-size about dialog with read-only text giving product name, version and company, a
 * picture taken from the first open form's icon, and a button that passes a stored URL to the
 * shell. The MainText and Image setters also write into controls, so the constructor has to call
 * InitializeComponent before setting them. One button is both accept and cancel button, so Enter
 * and Escape both close the dialog with OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace FenteRen
{
  /// <summary>
  /// プログラムのバージョン情報を表示するフォームです。
  /// </summary>
  public class AboutBox : System.Windows.Forms.Form
  {
    private string _mainText;
    private System.Drawing.Image _image;
    private string _URL;
    /// <summary>
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.IContainer components;

    public AboutBox()
    {
      //
      // Windows フォーム デザイナ サポートに必要です。
      //
      InitializeComponent();

      // 属性の初期値を代入
      this.MainText =
        Application.ProductName +
        "    Version " +
        Application.ProductVersion +
        "\r\nBuild By " +
        Application.CompanyName;
      // If no form is open, or the first form has no icon, this line throws and the empty catch
      // leaves the black picture box without an image.
      try
      {
        // 最初に開いたフォームのアイコンを取ってくる
        this.Image = System.Drawing.Bitmap.FromHicon(Application.OpenForms[0].Icon.Handle);
      }
      catch
      {
      }
      // Setting the field directly skips the URL setter, so the button keeps its designer-enabled
      // state.
      _URL = "http://homepage.example/"; // 正規のURLを取ってくるのが一番いいんだろうけど、面倒なのでここに直書き

    }

    /// <summary>
    /// メインで表示する文字列
    /// </summary>
    public string MainText
    {
      set {_mainText = value; txtMain.Text = value;}
      get {return _mainText;}
    }

    /// <summary>
    /// 左上に表示する画像(正方形)
    /// </summary>
    public System.Drawing.Image Image
    {
      set {_image = value; picImage.Image = value;}
      get {return _image;}
    }

    /// <summary>
    /// 「GO WebSite」で表示するURL
    /// </summary>
    public string URL
    {
      set 
      {
        _URL = value;
        // Only an empty string disables the button; null leaves it enabled, and a later non-empty
        // value never enables it again.
        if (value == "")
        {
          // ボタンを非表示にすると全体のバランスが悪くなるので、VisibleでなくてDisableにしとく
          btnURL.Enabled = false;
        }
      }
      get {return _URL;}
    }

    /// <summary>
    /// 「GO WebSite」クリック時の処理
    /// </summary>
    private void btnURL_Click(object sender, System.EventArgs e)
    {
      if (URL != null && URL != "")
      {
        try
        {
          // The URL is handed to the shell's default handler; any failure to start it is ignored.
          System.Diagnostics.Process.Start(_URL);
        }
        catch
        {
        }
      }
    }

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Windows フォーム デザイナで生成されたコード
    /// <summary>
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
      this.picImage = new System.Windows.Forms.PictureBox();
      this.txtMain = new System.Windows.Forms.TextBox();
      this.btnURL = new System.Windows.Forms.Button();
      this.btnOK = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
      this.SuspendLayout();
      // 
      // picImage
      // 
      this.picImage.BackColor = System.Drawing.Color.Black;
      this.picImage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.picImage.Location = new System.Drawing.Point(12, 12);
      this.picImage.Name = "picImage";
      this.picImage.Size = new System.Drawing.Size(100, 100);
      this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.picImage.TabIndex = 0;
      this.picImage.TabStop = false;
      // 
      // txtMain
      // 
      this.txtMain.BackColor = System.Drawing.Color.Black;
      this.txtMain.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
      this.txtMain.ForeColor = System.Drawing.Color.Lime;
      this.txtMain.Location = new System.Drawing.Point(118, 12);
      this.txtMain.Multiline = true;
      this.txtMain.Name = "txtMain";
      this.txtMain.ReadOnly = true;
      this.txtMain.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.txtMain.Size = new System.Drawing.Size(391, 100);
      this.txtMain.TabIndex = 1;
      this.txtMain.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // btnURL
      // 
      this.btnURL.Location = new System.Drawing.Point(12, 118);
      this.btnURL.Name = "btnURL";
      this.btnURL.Size = new System.Drawing.Size(100, 23);
      this.btnURL.TabIndex = 2;
      this.btnURL.Text = "GO WebSite";
      this.btnURL.UseVisualStyleBackColor = true;
      this.btnURL.Click += new System.EventHandler(this.btnURL_Click);
      // 
      // btnOK
      // 
      this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOK.Location = new System.Drawing.Point(118, 118);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(391, 23);
      this.btnOK.TabIndex = 0;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      // 
      // AboutBox
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnOK;
      this.ClientSize = new System.Drawing.Size(521, 153);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.btnURL);
      this.Controls.Add(this.txtMain);
      this.Controls.Add(this.picImage);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "AboutBox";
      this.Text = "このプログラムについて...";
      ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    private System.Windows.Forms.PictureBox picImage;
    private System.Windows.Forms.TextBox txtMain;
    private System.Windows.Forms.Button btnURL;
    private System.Windows.Forms.Button btnOK;
  }
}
