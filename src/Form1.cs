/*
 * Solves the integer linear system a1·x+b1·y=c1, a2·x+b2·y=c2 typed into a Windows Forms window,
 * using Cramer's rule. Clicking the button parses the six input boxes, computes the determinants,
 * hides every answer box, and shows x and y through hyoujix and hyoujiy. Those two methods show
 * either a whole number or a numerator over a bar over a denominator, reduced with GCD. When the
 * main determinant is zero, the click handler writes 解なし (no solution) or 不定 (indeterminate)
 * instead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace shukudai
{
    public class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// InitializeComponent must run first, because every control field stays null until it
        /// does.
        /// </summary>
        public Form1()
        {
            //この呼び出しは、Windows フォーム デザイナで必要です。
            InitializeComponent();
        }

        //Form はコンポーネントの一覧をクリーンアップするために dispose をオーバーライドします。
        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose call frees the component container. The finalizer path
            // still reaches the base class.
            if (disposing)
            {
                DisposeComponents();
            }
            base.Dispose(disposing);
        }
        private void DisposeComponents()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        /// <summary>
        /// RHTB1 to RHTB3 hold a1, b1 and c1 in the top row. RHTB4 to RHTB6 hold a2, b2 and c2 in
        /// the second row.
        /// </summary>
        private System.Windows.Forms.TextBox RHTB1;
        private System.Windows.Forms.TextBox RHTB2;
        private System.Windows.Forms.TextBox RHTB3;
        private System.Windows.Forms.TextBox RHTB4;
        private System.Windows.Forms.TextBox RHTB5;
        private System.Windows.Forms.TextBox RHTB6;
        /// <summary>
        /// RHKTB1 and RHKTB2 show whole-number answers for x and y. RHKTB3 over RHKTB4 and RHKTB5
        /// over RHKTB6 show the x and y fractions.
        /// </summary>
        private System.Windows.Forms.TextBox RHKTB3;
        private System.Windows.Forms.TextBox RHKTB5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox RHKTB4;
        private System.Windows.Forms.TextBox RHKTB2;
        private System.Windows.Forms.TextBox RHKTB1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox RHKTB6;
        /// <summary>
        /// bun1 and bun2 are 3-pixel-high labels with a dark background. They serve as the fraction
        /// bars between the numerator and denominator boxes.
        /// </summary>
        private System.Windows.Forms.Label bun1;
        private System.Windows.Forms.Label bun2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        //メモ: 以下のプロシージャは Windows フォーム デザイナで必要です。
        //デザイナを使用して変更できます。 
        //コード エディタは使用しないでください。
        private System.ComponentModel.Container components;

        /// <summary>
        /// No control is hidden here, so every answer box shows up empty until the first click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.RHTB1 = new TextBox();
            this.RHTB2 = new TextBox();
            this.RHTB3 = new TextBox();
            this.RHTB4 = new TextBox();
            this.RHTB5 = new TextBox();
            this.RHTB6 = new TextBox();
            this.RHKTB3 = new TextBox();
            this.RHKTB5 = new TextBox();
            this.label1 = new Label();
            this.RHKTB4 = new TextBox();
            this.RHKTB1 = new TextBox();
            this.RHKTB2 = new TextBox();
            this.button1 = new Button();
            this.RHKTB6 = new TextBox();
            this.bun1 = new Label();
            this.bun2 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            base.SuspendLayout();
            // 
            // RHTB1
            // 
            this.RHTB1.Location = new Point(33, 33);
            this.RHTB1.Name = "RHTB1";
            this.RHTB1.Size = new Size(51, 19);
            this.RHTB1.TabIndex = 0;
            // 
            // RHTB2
            // 
            this.RHTB2.Location = new Point(117, 33);
            this.RHTB2.Name = "RHTB2";
            this.RHTB2.Size = new Size(51, 19);
            this.RHTB2.TabIndex = 1;
            // 
            // RHTB3
            // 
            this.RHTB3.Location = new Point(208, 33);
            this.RHTB3.Name = "RHTB3";
            this.RHTB3.Size = new Size(51, 19);
            this.RHTB3.TabIndex = 2;
            // 
            // RHTB4
            // 
            this.RHTB4.Location = new Point(33, 83);
            this.RHTB4.Name = "RHTB4";
            this.RHTB4.Size = new Size(51, 19);
            this.RHTB4.TabIndex = 3;
            // 
            // RHTB5
            // 
            this.RHTB5.Location = new Point(117, 83);
            this.RHTB5.Name = "RHTB5";
            this.RHTB5.Size = new Size(51, 19);
            this.RHTB5.TabIndex = 4;
            // 
            // RHTB6
            // 
            this.RHTB6.Location = new Point(208, 83);
            this.RHTB6.Name = "RHTB6";
            this.RHTB6.Size = new Size(51, 19);
            this.RHTB6.TabIndex = 5;
            // 
            // RHKTB3
            // 
            this.RHKTB3.Location = new Point(175, 152);
            this.RHKTB3.Name = "RHKTB3";
            this.RHKTB3.Size = new Size(51, 19);
            this.RHKTB3.TabIndex = 6;
            // 
            // RHKTB5
            // 
            this.RHKTB5.Location = new Point(175, 213);
            this.RHKTB5.Name = "RHKTB5";
            this.RHKTB5.Size = new Size(51, 19);
            this.RHKTB5.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("MS UI Gothic", 9f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label1.Location = new Point(89, 35);
            this.label1.Name = "label1";
            this.label1.Size = new Size(19, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "x+";
            // 
            // RHKTB4
            // 
            this.RHKTB4.Location = new Point(175, 177);
            this.RHKTB4.Name = "RHKTB4";
            this.RHKTB4.Size = new Size(51, 19);
            this.RHKTB4.TabIndex = 9;
            // 
            // RHKTB1
            // 
            this.RHKTB1.Location = new Point(57, 165);
            this.RHKTB1.Name = "RHKTB1";
            this.RHKTB1.Size = new Size(51, 19);
            this.RHKTB1.TabIndex = 7;
            // 
            // RHKTB2
            // 
            this.RHKTB2.Location = new Point(57, 199);
            this.RHKTB2.Name = "RHKTB2";
            this.RHKTB2.Size = new Size(51, 19);
            this.RHKTB2.TabIndex = 8;
            // 
            // button1
            // 
            this.button1.Location = new Point(233, 117);
            this.button1.Name = "button1";
            this.button1.Size = new Size(47, 31);
            this.button1.TabIndex = 10;
            this.button1.Text = "解く！";
            this.button1.UseVisualStyleBackColor = true;
            //Add an event handler.
            this.button1.Click += new System.EventHandler(button1_Click);
            // 
            // RHKTB6
            // 
            this.RHKTB6.Location = new Point(175, 238);
            this.RHKTB6.Name = "RHKTB6";
            this.RHKTB6.Size = new Size(51, 19);
            this.RHKTB6.TabIndex = 11;
            // 
            // bun1
            // 
            this.bun1.BackColor = Color.Black;
            this.bun1.Location = new Point(170, 172);
            this.bun1.Name = "bun1";
            this.bun1.Size = new Size(60, 3);
            this.bun1.TabIndex = 12;
            // 
            // bun2
            // 
            this.bun2.BackColor = SystemColors.ControlDarkDark;
            this.bun2.Location = new Point(170, 235);
            this.bun2.Name = "bun2";
            this.bun2.Size = new Size(60, 3);
            this.bun2.TabIndex = 13;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("MS UI Gothic", 9f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label4.Location =new Point(89, 86);
            this.label4.Name = "label4";
            this.label4.Size = new Size(19, 12);
            this.label4.TabIndex = 14;
            this.label4.Text = "x+";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("MS UI Gothic", 9f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label5.Location = new Point(170, 36);
            this.label5.Name = "label5";
            this.label5.Size = new Size(24, 12);
            this.label5.TabIndex = 15;
            this.label5.Text = "y =";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("MS UI Gothic", 9f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label6.Location = new Point(170, 86);
            this.label6.Name = "label6";
            this.label6.Size = new Size(24, 12);
            this.label6.TabIndex = 16;
            this.label6.Text = "y =";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("MS UI Gothic", 65f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label7.Location = new Point(-7, 23);
            this.label7.Name = "label7";
            this.label7.Size = new Size(57, 87);
            this.label7.TabIndex = 17;
            this.label7.Text = "{";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("MS UI Gothic", 9f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label8.Location = new Point(26, 202);
            this.label8.Name = "label8";
            this.label8.Size = new Size(24, 12);
            this.label8.TabIndex = 18;
            this.label8.Text = "y =";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("MS UI Gothic", 9f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label9.Location = new Point(26, 168);
            this.label9.Name = "label9";
            this.label9.Size = new Size(24, 12);
            this.label9.TabIndex = 19;
            this.label9.Text = "x =";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(292, 273);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.bun2);
            this.Controls.Add(this.bun1);
            this.Controls.Add(this.RHKTB6);
            this.Controls.Add(this.RHKTB3);
            this.Controls.Add(this.RHKTB5);
            this.Controls.Add(this.RHKTB2);
            this.Controls.Add(this.RHKTB1);
            this.Controls.Add(this.RHKTB4);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.RHTB6);
            this.Controls.Add(this.RHTB5);
            this.Controls.Add(this.RHTB4);
            this.Controls.Add(this.RHTB3);
            this.Controls.Add(this.RHTB2);
            this.Controls.Add(this.RHTB1);
            this.Controls.Add(this.label7);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "宿題お助け君";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        //受け取った値を計算する基礎
        int GCD(int 分子2, int 分母2)
        {
            int Alt;
            // Euclid's algorithm on non-negative values. GCD(4,2) goes to (2,0) and returns 2.
            // GCD(0,5) returns 5, so a zero numerator reduces to 0/1.
            while (分母2 != 0)
            {
                //この辺のやつで約分をしてる。
                Alt = 分子2;
                分子2 = 分母2;
                分母2 = Alt % 分母2;
            }
            return 分子2;
        }

        /// <summary>
        /// A denominator of 1 shows x in the single box RHKTB1. Any other denominator shows the
        /// RHKTB3, bar and RHKTB4 trio. The caller passes the sign on the numerator and a positive
        /// denominator.
        /// </summary>
        void hyoujix(int x1, int x2)
        {
            //すべての数について約分が済んだので、表示
            if (x2 == 1)
            {
                this.RHKTB1.Visible = true;
                this.RHKTB1.Text = x1.ToString();
            }
            else
            {
                this.RHKTB3.Visible = true;
                this.RHKTB4.Visible = true;
                bun1.Visible = true;
                this.RHKTB3.Text = x1.ToString();
                this.RHKTB4.Text = x2.ToString();
            }
        }

        void hyoujiy(int y1, int y2)
        {
            //すべての数について約分が済んだので、表示
            if (y2 == 1)
            {
                this.RHKTB2.Visible = true;
                this.RHKTB2.Text = y1.ToString();
            }
            else
            {
                this.RHKTB5.Visible = true;
                this.RHKTB6.Visible = true;
                bun2.Visible = true;
                this.RHKTB5.Text = y1.ToString();
                this.RHKTB6.Text = y2.ToString();
            }
        }

        /// <summary>
        /// Hides every answer box and both bars, so only the boxes the next result fills stay
        /// visible.
        /// </summary>
        void invisible()
        {
            RHKTB3.Visible = false;
            RHKTB4.Visible = false;
            bun1.Visible = false;
            RHKTB1.Visible = false;
            RHKTB5.Visible = false;
            RHKTB6.Visible = false;
            bun2.Visible = false;
            RHKTB2.Visible = false;
        }

        //まず1<->2の方程式でcramer
        private void button1_Click(object sender, EventArgs e)
        {
            int Dx;
            int signX = 1;
            int signY = 1;
            int a1, b1, a2, b2, c1, c2;
            // A box that holds no integer leaves no answer shown.
            if (!int.TryParse(this.RHTB1.Text, out a1) | !int.TryParse(this.RHTB2.Text, out b1)
                | !int.TryParse(this.RHTB4.Text, out a2) | !int.TryParse(this.RHTB5.Text, out b2)
                | !int.TryParse(this.RHTB3.Text, out c1) | !int.TryParse(this.RHTB6.Text, out c2))
            {
                invisible();
                return;
            }
            int tempo;
            int tempx;
            int tempy;
            int D;
            int gcd;
            // Cramer's rule: D is the main determinant, Dx the x numerator and tempy the y
            // numerator. Example: x+y=3 and x-y=1 give D=-2, Dx=-4 and tempy=-2, so x=2 and y=1.
            D = a1 * b2 - b1 * a2;
            Dx = c1 * b2 - b1 * c2;
            tempy = a1 * c2 - a2 * c1;
            // Clears earlier answers before any branch shows new ones.
            invisible();
            if (D != 0)
            {
                tempx = Dx;
                tempo = D;
                // The product is taken as long so that the sign test itself cannot overflow int.
                if ((long)tempx * tempo < 0)
                {
                    signX = -1;
                }
                tempx = Math.Abs(tempx);
                tempo = Math.Abs(tempo);
                if ((long)tempy * D < 0)
                {
                    signY = -1;
                }
                tempy = Math.Abs(tempy);
                D = Math.Abs(D);
                //squeeze
                gcd = GCD(tempx, tempo);
                if (gcd != 0)
                {
                    tempx = tempx / gcd;
                    tempo = tempo / gcd;
                }
                gcd = GCD(tempy, D);
                if (gcd != 0)
                {
                    tempy = tempy / gcd;
                    D = D / gcd;
                }
                //writing
                hyoujix(tempx * signX, tempo);
                hyoujiy(tempy * signY, D);
            }
            else if (Dx != 0 | tempy != 0)
            {
                // D is zero but a Cramer numerator is not, so the equations contradict each other.
                RHKTB1.Visible = true;
                RHKTB1.Text = "解なし";
                RHKTB2.Visible = true;
                RHKTB2.Text = "解なし";
            }
            else if (a1 == 0 & a2 == 0) //x消える。
            {
                if (b1 == 0 & b2 == 0) //両方存在しないとき
                {
                    RHKTB1.Visible = true;
                    RHKTB2.Visible = true;
                    // With all four coefficients zero both numerators are zero whatever c1 and c2
                    // are, so the constants decide between 0=0 and a contradiction.
                    if (c1 == 0 & c2 == 0)
                    {
                        RHKTB1.Text = "不定";
                        RHKTB2.Text = "不定";
                    }
                    else
                    {
                        RHKTB1.Text = "解なし";
                        RHKTB2.Text = "解なし";
                    }
                }
                else if (b1 != 0)//1だけ存在
                {
                    // Only y appears, so y=c1/b1 from the first row while x stays free. Dx being
                    // zero means the second row agrees.
                    tempo = b1;
                    tempx = c1;
                    RHKTB1.Visible = true;
                    RHKTB1.Text = "不定";
                    if ((long)tempx * tempo < 0)
                    {
                        signY = -1;
                    }
                    tempx = Math.Abs(tempx);
                    tempo = Math.Abs(tempo);
                    // b1 is nonzero, so the GCD is at least 1 and the division is defined.
                    gcd = GCD(tempx, tempo);
                    hyoujiy(tempx / gcd * signY, tempo / gcd);
                }
                else //2だけ存在
                {
                    tempo = b2;
                    tempx = c2;
                    RHKTB1.Visible = true;
                    RHKTB1.Text = "不定";
                    if ((long)tempx * tempo < 0)
                    {
                        signY = -1;
                    }
                    tempx = Math.Abs(tempx);
                    tempo = Math.Abs(tempo);
                    gcd = GCD(tempx, tempo);
                    hyoujiy(tempx / gcd * signY, tempo / gcd);
                }
            }
            else if (b1 == 0 & b2 == 0) //y消える
            {
                // The earlier branch ruled out a1 and a2 both being zero, so the chosen row has a
                // nonzero x coefficient.
                if (a1 != 0)
                {
                    tempo = a1;
                    tempx = c1;
                }
                else
                {
                    tempo = a2;
                    tempx = c2;
                }
                RHKTB2.Visible = true;
                RHKTB2.Text = "不定";
                if ((long)tempx * tempo < 0)
                {
                    signX = -1;
                }
                tempx = Math.Abs(tempx);
                tempo = Math.Abs(tempo);
                // Euclid gives the same result for either argument order, so the swapped order
                // here reduces c/a as before.
                gcd = GCD(tempo, tempx);
                hyoujix(tempx / gcd * signX, tempo / gcd);
            }
            else
            {
                // D and both numerators are zero, and each unknown has a nonzero coefficient
                // somewhere. So the system has infinitely many solutions and both answers are
                // shown as indeterminate.
                RHKTB1.Visible = true;
                RHKTB2.Visible = true;
                RHKTB1.Text = "不定";
                RHKTB2.Text = "不定";
            }
        }
    }
}
