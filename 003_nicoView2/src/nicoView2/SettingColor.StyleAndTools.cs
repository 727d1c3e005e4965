/*
 * Event handlers for a settings form that edit chat display styles, a wallpaper preview, the order
 * and visibility of cast-info panels, external tool entries and an update option. Style handlers
 * fetch the chat for the first selected grid row through getChat and write colors back onto that
 * object, while the slider handlers mirror each value into a text box and a static Utility field.
 * Every wallpaper control (path, background color, luminance, layout, tab switch) ends by calling
 * PaintPreView, which loads the image, scales it to panel2 and draws it with the chosen layout.
 * Tool entries live as ext_tool_item objects in ext_no: selecting one loads its fields into the
 * editor controls, and button9 copies the controls back into the selected entry.
 */
using GartaRex;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
namespace nicoView2
{
    public partial class SettingColor : Form
    {
        /// <summary>
        /// Opens a color dialog on the current foreground color of the first selected row's chat
        /// style and stores the choice on that chat object; Cancel leaves it unchanged.
        /// </summary>
        private void 文字色ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With no selected row there is nothing to edit, and SelectedRows[0] below would
            // throw.
            if (bufferedDataGridView1.SelectedRows.Count == 0)
            {
                return;
            }
            _chattest chat = this.getChat(bufferedDataGridView1.SelectedRows[0].Index);
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.Color = chat.forecolor;
            colorDialog.FullOpen = true;
            if (colorDialog.ShowDialog(this) == DialogResult.Cancel)
            {
                return;
            }
            chat.forecolor = colorDialog.Color;
        }
        /// <summary>
        /// The chosen font is kept on the fontset button itself, and the button's text becomes the
        /// font's name, so the button previews the current choice.
        /// </summary>
        private void fontset_Click(object sender, EventArgs e)
        {
            FontDialog fontDialog = new FontDialog();
            fontDialog.Font = fontset.Font;
            fontDialog.ShowEffects = true;
            fontDialog.ShowColor = false;
            fontDialog.ShowApply = false;
            fontDialog.FixedPitchOnly = false;
            fontDialog.ScriptsOnly = false;
            if (fontDialog.ShowDialog(this) == DialogResult.Cancel)
            {
                return;
            }
            fontset.Font = fontDialog.Font;
            fontset.Text = fontset.Font.Name;
        }
        /// <summary>
        /// Hue sliders show their raw integer value, while the chroma and brightness sliders below
        /// show Value / 100 with two decimals; in every case Utility receives the raw integer.
        /// </summary>
        private void autocolor_HueInc_const_Scroll(object sender, EventArgs e)
        {
            TextBox1.Text = autocolor_HueInc_const.Value.ToString();
            Utility.autocolor_HueInc_const = autocolor_HueInc_const.Value;
        }
        private void autocolor_HueInc_r_Scroll(object sender, EventArgs e)
        {
            TextBox2.Text = autocolor_HueInc_r.Value.ToString();
            Utility.autocolor_HueInc_r = autocolor_HueInc_r.Value;
        }
        private void autocolor_Chroma_const_Scroll(object sender, EventArgs e)
        {
            // Example: a slider value of 125 shows "1.25" in the box, but
            // Utility.autocolor_Chroma_const is set to 125.
            TextBox3.Text = (autocolor_Chroma_const.Value / 100.0).ToString("0.00");
            Utility.autocolor_Chroma_const = autocolor_Chroma_const.Value;
        }
        private void autocolor_Chroma_r_Scroll(object sender, EventArgs e)
        {
            TextBox4.Text = (autocolor_Chroma_r.Value / 100.0).ToString("0.00");
            Utility.autocolor_Chroma_r = autocolor_Chroma_r.Value;
        }
        private void autocolor_Brightness_const_Scroll(object sender, EventArgs e)
        {
            TextBox5.Text = (autocolor_Brightness_const.Value / 100.0).ToString("0.00");
            Utility.autocolor_Brightness_const = autocolor_Brightness_const.Value;
        }
        private void autocolor_Brightness_r_Scroll(object sender, EventArgs e)
        {
            TextBox6.Text = (autocolor_Brightness_r.Value / 100.0).ToString("0.00");
            Utility.autocolor_Brightness_r = autocolor_Brightness_r.Value;
        }
        /// <summary>
        /// Decides which style items the grid's context menu offers for the selected row, from the
        /// chat's fore_Enable and back_Enable flags and its Message text.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Returning here, before the five items are hidden, leaves their visibility as it was
            // after the previous opening.
            if (bufferedDataGridView1.SelectedRows.Count == 0)
            {
                return;
            }
            _chattest chat = this.getChat(bufferedDataGridView1.SelectedRows[0].Index);
            // Every style item is hidden first, so only the items re-shown below for this row
            // appear.
            this.背景色を透明にするToolStripMenuItem.Visible = false;
            this.色変更ToolStripMenuItem.Visible = false;
            this.文字色ToolStripMenuItem.Visible = false;
            this.破線の色ToolStripMenuItem.Visible = false;
            this.フォントToolStripMenuItem.Visible = false;
            if (chat.fore_Enable)
            {
                // A Message that contains "NG" but is not exactly "NG" offers the 破線の色 item
                // instead of 文字色; for example "NG user" gets 破線の色, while "NG" itself gets 文字色.
                if (chat.Message.Contains("NG") && chat.Message.Equals("NG") == false)
                {
                    this.破線の色ToolStripMenuItem.Visible = true;
                }
                else
                {
                    this.文字色ToolStripMenuItem.Visible = true;
                }
                if (chat.Message.Contains("コテハンコメ"))
                {
                    this.フォントToolStripMenuItem.Visible = true;
                }
            }
            if (chat.back_Enable)
            {
                this.背景色を透明にするToolStripMenuItem.Visible = true;
                this.色変更ToolStripMenuItem.Visible = true;
            }
            // The "グリッド" row hides the transparency item even when back_Enable is set and relabels
            // the color item; every other row gets the "背景色" label back, since the label persists
            // between openings.
            if (chat.Message == "グリッド")
            {
                this.背景色を透明にするToolStripMenuItem.Visible = false;
                this.色変更ToolStripMenuItem.Text = "グリッド色";
                return;
            }
            this.色変更ToolStripMenuItem.Text = "背景色";
        }
        /// <summary>
        /// Sets the selected row's background to Color.Transparent, the alternative the context
        /// menu offers next to picking a background color.
        /// </summary>
        private void 背景色を透明にするToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (bufferedDataGridView1.SelectedRows.Count == 0)
            {
                return;
            }
            _chattest chat = this.getChat(bufferedDataGridView1.SelectedRows[0].Index);
            chat.backcolor = Color.Transparent;
        }
        /// <summary>
        /// Owner-draws each selcolor item from a string of the form "boxColor/textColor/label": a
        /// color swatch, a sample letter in the text color, then the label.
        /// </summary>
        private void selcolor_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index -1 is passed when there is no item to draw, such as an empty combo box.
            if (e.Index == -1)
            {
                return;
            }
            e.Graphics.FillRectangle(new SolidBrush(Color.White), e.Bounds);
            ComboBox comboBox = (ComboBox)sender;
            // Items need at least three '/'-separated parts, or parts[1] and parts[2] below throw.
            string[] parts = comboBox.Items[e.Index].ToString().Split(new char[]
            {
                '/'
            });
            // Color.FromName does not throw on an unknown name; it returns a color with all ARGB
            // components zero, so the swatch and letter then paint nothing visible.
            Color boxColor = Color.FromName(parts[0]);
            Color textColor = Color.FromName(parts[1]);
            SolidBrush boxBrush = new SolidBrush(boxColor);
            SolidBrush textBrush = new SolidBrush(textColor);
            SolidBrush brush = new SolidBrush(e.ForeColor);
            // The 10x10 swatch and the letter "a" share the origin (X+5, Y+5), so the letter is
            // drawn over the swatch in the text color.
            e.Graphics.FillRectangle(boxBrush, new Rectangle(e.Bounds.X + 5, e.Bounds.Y + 5, 10, 10));
            e.Graphics.DrawString("a", e.Font, textBrush, e.Bounds.X + 5, e.Bounds.Y + 5);
            SizeF sizeF = e.Graphics.MeasureString(parts[2], e.Font);
            // Centers the label vertically in a 20-pixel row: with a text height of 12 the label
            // sits at Y + (20 - 12) / 2 = Y + 4.
            e.Graphics.DrawString(parts[2], e.Font, brush, e.Bounds.X + 25, e.Bounds.Y + (20f - sizeF.Height) / 2f);
            // A selected item gets a fill of the swatch color at alpha 32 and an outline in that
            // color, inset by one pixel and spanning the combo box's width.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                Rectangle rect = new Rectangle(e.Bounds.X + 1, e.Bounds.Y + 1, comboBox.Width - 2, comboBox.ItemHeight - 2);
                SolidBrush selectBrush = new SolidBrush(Color.FromArgb(32, boxColor.R, boxColor.G, boxColor.B));
                Pen pen = new Pen(boxColor);
                e.Graphics.FillRectangle(selectBrush, rect);
                e.Graphics.DrawRectangle(pen, rect);
                selectBrush.Dispose();
                pen.Dispose();
            }
            boxBrush.Dispose();
            textBrush.Dispose();
        }
        /// <summary>
        /// The list-style option both enables the selcolor picker and records the choice in
        /// _setting.style_list.
        /// </summary>
        private void optList_CheckedChanged(object sender, EventArgs e)
        {
            if (optList.Checked)
            {
                this.selcolor.Enabled = true;
                this._setting.style_list = true;
                return;
            }
            this.selcolor.Enabled = false;
            this._setting.style_list = false;
        }
        /// <summary>
        /// Moves each named panel to the next slot from the top of castInfoList, in the order of
        /// panelNames, and marks each slot's item visible; items not named keep their relative
        /// order after them.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            string[] panelNames = new string[]
            {
                "panel1",
                "panel2",
                "panel7",
                "panel10",
                "panel3",
                "panel5",
                "panel8",
                "panel11",
                "panel12"
            };
            int position = 0;
            for (int i = 0; i < panelNames.Length; i++)
            {
                string panelName = panelNames[i];
                int j = 0;
                // Scans the whole list for the item whose name matches; an item already at the
                // target slot needs no move.
                while (j < this.castInfoList.Items.Count)
                {
                    SettingColor.CastInfoListItem castInfoListItem = (SettingColor.CastInfoListItem)this.castInfoList.Items[j];
                    if (castInfoListItem.name == panelName)
                    {
                        if (j == position)
                        {
                            break;
                        }
                        // Removing and re-inserting at position shifts the items between position
                        // and j down by one.
                        this.castInfoList.Items.Remove(castInfoListItem);
                        this.castInfoList.Items.Insert(position, castInfoListItem);
                        break;
                    }
                    else
                    {
                        j++;
                    }
                }
                // Marks whatever now sits at position visible; writing it back replaces the list
                // entry with the changed item, which the list box then redraws.
                SettingColor.CastInfoListItem item = (SettingColor.CastInfoListItem)this.castInfoList.Items[position];
                item.visible = true;
                this.castInfoList.Items[position] = item;
                position++;
            }
        }
        private void color_NoUsechatColor_CheckedChanged(object sender, EventArgs e)
        {
            // The name color control is usable only while this box is checked, and the preview is
            // repainted to reflect the change.
            this.Color_NameColor.Enabled = this.color_NoUsechatColor.Checked;
            this.PaintPreView();
        }
        /// <summary>
        /// Picks a wallpaper file, starting from the current path; PaintPreView also accepts a
        /// typed address starting with "http", which it downloads.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog
            {
                Filter = "壁紙ファイル (*.gif;*.jpeg;*.jpg;*.bmp;*.wmf;*.png)|*.gif;*.jpeg;*.jpg;*.bmp;*.wmf;*.png",
                Title = "壁紙に指定するファイルを選択して下さい。",
                FileName = this.wallImage.Text
            };
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.wallImage.Text = openFileDialog.FileName;
                this.PaintPreView();
            }
        }
        /// <summary>
        /// Lets the user pick the color painted behind the wallpaper and repaints the preview;
        /// Cancel changes nothing.
        /// </summary>
        private void wallBackColor_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog
            {
                Color = this.wallBackColor.BackColor,
                FullOpen = true,
                AnyColor = true,
                SolidColorOnly = false
            };
            if (colorDialog.ShowDialog(this) == DialogResult.OK)
            {
                this.wallBackColor.BackColor = colorDialog.Color;
                this.PaintPreView();
            }
        }
        /// <summary>
        /// Turning the wallpaper on enables its options and disables the background color picker
        /// while that color comes from the image; turning it off re-enables the picker so a plain
        /// background can still be chosen.
        /// </summary>
        private void UseWallImage_CheckedChanged(object sender, EventArgs e)
        {
            this.groupBox4.Enabled = this.UseWallImage.Checked;
            if (this.UseWallImage.Checked)
            {
                this.wallBackColor.Enabled = !this.wallBackColorFromImage.Checked;
                this.label4.Enabled = !this.wallBackColorFromImage.Checked;
            }
            else
            {
                if (!this.wallBackColor.Enabled)
                {
                    this.wallBackColor.Enabled = true;
                    this.label4.Enabled = true;
                }
            }
            this.PaintPreView();
        }
        /// <summary>
        /// The image-derived background option only affects the picker's enabled state while a
        /// wallpaper is in use.
        /// </summary>
        private void wallBackColorFromImage_CheckedChanged(object sender, EventArgs e)
        {
            if (this.UseWallImage.Checked)
            {
                this.wallBackColor.Enabled = !this.wallBackColorFromImage.Checked;
                this.label4.Enabled = !this.wallBackColorFromImage.Checked;
                this.PaintPreView();
            }
        }
        /// <summary>
        /// Draws the wallpaper preview straight onto panel2 through CreateGraphics, so the drawing
        /// is not kept by the panel and each handler that changes a setting calls this again.
        /// </summary>
        private void PaintPreView()
        {
            using Graphics graphics = this.panel2.CreateGraphics();
            // The preview is a scaled model of the chat area: with panel2 200 pixels wide and
            // OrgChatSize 400 wide, scale is 0.5 and a 300x200 image is shown at 150x100.
            float scale = (float)this.panel2.Width / (float)this.OrgChatSize.Width;
            // The built-in resource is drawn when no path is set, and it remains in use when
            // loading the given file or address fails, because image is only replaced on success.
            Image image = Properties.Resources.nekomimi;
            if (!string.IsNullOrEmpty(this.wallImage.Text))
            {
                try
                {
                    // A path starting with "http" is downloaded with WebClient and decoded from
                    // the response stream; anything else is opened as a local file.
                    if (!string.IsNullOrEmpty(this.wallImage.Text) && this.wallImage.Text.StartsWith("http"))
                    {
                        using WebClient webClient = new WebClient();
                        using Stream stream = webClient.OpenRead(this.wallImage.Text);
                        image = new Bitmap(stream);
                    }
                    else
                    {
                        image = new Bitmap(this.wallImage.Text);
                    }
                }
                catch
                {
                    // On a load failure the grid's backImage is cleared, while the preview
                    // continues with the default image.
                    this.bufferedDataGridView1.backImage = null;
                }
            }
            // Without any image the panel falls back to a white background and nothing more is
            // drawn.
            if (image == null)
            {
                this.panel2.BackColor = Color.White;
                return;
            }
            // The image is resized by the same scale as the panel before any layout is applied, so
            // all layout offsets are in panel pixels.
            // The loaded image (and its file) is released once scaled; the thumbnail when the preview is drawn.
            using (Image loaded = image) image = Utility.CreateThumbnail(loaded, (int)(loaded.Width * scale), (int)(loaded.Height * scale));
            using Image thumbnail = image;
            Color backgroundColor = this.wallBackColor.BackColor;
            // The image-derived background color is the top-left pixel of the scaled image; it is
            // read from a Bitmap copy because Image has no GetPixel.
            if (this.wallBackColorFromImage.Checked)
            {
                using (Bitmap copy = new Bitmap(image)) backgroundColor = copy.GetPixel(0, 0);
            }
            // Identity color matrix except Matrix33, which scales alpha by the luminance value: 1
            // draws the image opaque, 0.5 lets half of the background fill show through, 0 hides
            // it.
            ColorMatrix colorMatrix = new ColorMatrix();
            colorMatrix.Matrix00 = 1f;
            colorMatrix.Matrix11 = 1f;
            colorMatrix.Matrix22 = 1f;
            colorMatrix.Matrix33 = (float)((double)this.wallImageluminance.Value);
            colorMatrix.Matrix44 = 1f;
            using ImageAttributes imageAttr = new ImageAttributes();
            imageAttr.SetColorMatrix(colorMatrix);
            // The whole area is filled with the background color first, so parts the image leaves
            // uncovered, or shows through, take that color.
            using (SolidBrush brush = new SolidBrush(backgroundColor)) graphics.FillRectangle(brush, graphics.ClipBounds);
            // With no layout selected only the background fill is shown.
            if (this.wallImageImageLayout.SelectedIndex >= 0)
            {
                string layoutName = (string)this.wallImageImageLayout.SelectedItem;
                Rectangle destRect;
                switch (layoutName)
                {
                // Anchored layouts place the image at its natural scaled size; for a 200x150 panel
                // and an 80x60 image, TopRight draws at (120, 0), Bottom at (60, 90) and Left at
                // (0, 45).
                case "TopLeft":
                    graphics.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imageAttr);
                    return;
                case "TopRight":
                    graphics.DrawImage(image, new Rectangle(this.panel2.Width - image.Width, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imageAttr);
                    return;
                case "BottomLeft":
                    graphics.DrawImage(image, new Rectangle(0, this.panel2.Height - image.Height, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imageAttr);
                    return;
                case "BottomRight":
                    graphics.DrawImage(image, new Rectangle(this.panel2.Width - image.Width, this.panel2.Height - image.Height, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imageAttr);
                    return;
                case "Top":
                    graphics.DrawImage(image, new Rectangle((this.panel2.Width - image.Width) / 2, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imageAttr);
                    return;
                case "Bottom":
                    graphics.DrawImage(image, new Rectangle((this.panel2.Width - image.Width) / 2, this.panel2.Height - image.Height, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imageAttr);
                    return;
                case "Left":
                    graphics.DrawImage(image, new Rectangle(0, (this.panel2.Height - image.Height) / 2, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imageAttr);
                    return;
                case "Right":
                    graphics.DrawImage(image, new Rectangle(this.panel2.Width - image.Width, (this.panel2.Height - image.Height) / 2, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imageAttr);
                    return;
                case "Tile":
                {
                    // Tile repeats the image from the top-left corner with enough columns and rows
                    // to cover the panel: 200/80 rounds up to 3 columns and 150/60 to 3 rows, and
                    // the last row and column are clipped at the panel edge.
                    int columns = Convert.ToInt32(Math.Ceiling((double)this.panel2.Width / (double)image.Width));
                    int rows = Convert.ToInt32(Math.Ceiling((double)this.panel2.Height / (double)image.Height));
                    for (int i = 0; i <= columns - 1; i++)
                    {
                        for (int j = 0; j <= rows - 1; j++)
                        {
                            destRect = new Rectangle(image.Width * i, image.Height * j, image.Width, image.Height);
                            graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imageAttr);
                        }
                    }
                    return;
                }
                case "Center":
                    // Center uses integer halves of the free space: a 200x150 panel and an 80x60
                    // image give (60, 45); an image larger than the panel gets negative offsets
                    // and is cropped on both sides.
                    destRect = new Rectangle((this.panel2.Width - image.Width) / 2, (this.panel2.Height - image.Height) / 2, image.Width, image.Height);
                    graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imageAttr);
                    return;
                case "Stretch":
                    // Stretch fills the visible drawing area and ignores the image's aspect ratio.
                    graphics.DrawImage(image, Rectangle.Round(graphics.VisibleClipBounds), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imageAttr);
                    return;
                case "Zoom":
                {
                    // Zoom scales by the smaller of the two ratios to keep the aspect ratio: a
                    // 100x20 image in a 200x150 panel gives ratios 2 and 7.5, so it becomes
                    // 200x40, centered with top = floor((150 - 40) / 2) = 55.
                    double ratioX = (double)this.panel2.Width / (double)image.Width;
                    double ratioY = (double)this.panel2.Height / (double)image.Height;
                    double ratio = Math.Min(ratioX, ratioY);
                    Size size = new Size(Convert.ToInt32(Math.Ceiling(image.Width * ratio)), Convert.ToInt32(Math.Ceiling(image.Height * ratio)));
                    int left = 0;
                    if (this.panel2.Width > size.Width)
                    {
                        left = (int)Math.Floor((this.panel2.Width - size.Width) / 2.0);
                    }
                    int top = 0;
                    if (this.panel2.Height > size.Height)
                    {
                        top = (int)Math.Floor((this.panel2.Height - size.Height) / 2.0);
                    }
                    destRect = new Rectangle(left, top, size.Width, size.Height);
                    graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imageAttr);
                    break;
                }
                // An unrecognized layout name leaves just the background fill.
                default:
                    return;
                }
            }
        }
        /// <summary>
        /// Maps a stored name to the CustImageLayout member whose ToString matches exactly; the
        /// comparison is case-sensitive, and an unmatched name or null returns Zoom.
        /// </summary>
        private CustImageLayout String2Layout(string name)
        {
            CustImageLayout[] array = (CustImageLayout[])Enum.GetValues(typeof(CustImageLayout));
            for (int i = 0; i < array.Length; i++)
            {
                CustImageLayout customImageLayout = array[i];
                if (customImageLayout.ToString() == name)
                {
                    return customImageLayout;
                }
            }
            return CustImageLayout.Zoom;
        }
        /// <summary>
        /// Same lookup for ProgressPosition; any name without an exact match returns bottomRight.
        /// </summary>
        private ProgressPosition String2progressPosition(string name)
        {
            ProgressPosition[] array = (ProgressPosition[])Enum.GetValues(typeof(ProgressPosition));
            for (int i = 0; i < array.Length; i++)
            {
                ProgressPosition progressPosition = array[i];
                if (progressPosition.ToString() == name)
                {
                    return progressPosition;
                }
            }
            return ProgressPosition.bottomRight;
        }
        private void wallImageluminance_ValueChanged(object sender, EventArgs e)
        {
            this.PaintPreView();
        }
        private void wallImageImageLayout_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.PaintPreView();
        }
        /// <summary>
        /// Tab index 1 gets the preview redrawn, since its drawing is not kept by the panel; the
        /// help link title is "設定_" plus the tab text with '/' replaced by '･', so a tab "A/B"
        /// gives "設定_A･B".
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedIndex = this.tabControl1.SelectedIndex;
            if (selectedIndex == 1)
            {
                this.PaintPreView();
            }
            this.wikiLinkLabel9.ContentTitle = string.Format("設定_{0}", this.tabControl1.TabPages[selectedIndex].Text.Replace('/', '･'));
        }
        private void listenCastCheck_CheckedChanged(object sender, EventArgs e)
        {
            // The related label and option are usable only while listenCastCheck is checked.
            this.label20.Enabled = this.listenCastCheck.Checked;
            this.listenCastCheckDisp.Enabled = this.listenCastCheck.Checked;
        }
        private void fitMaximumHeight_CheckedChanged(object sender, EventArgs e)
        {
            // The wrap line count and line spacing controls, with their labels, are disabled while
            // fitMaximumHeight is checked.
            this.label23.Enabled = !this.fitMaximumHeight.Checked;
            this.label7.Enabled = !this.fitMaximumHeight.Checked;
            this.wrapLineCount.Enabled = !this.fitMaximumHeight.Checked;
            this.label8.Enabled = !this.fitMaximumHeight.Checked;
            this.label9.Enabled = !this.fitMaximumHeight.Checked;
            this.wrapLineSpace.Enabled = !this.fitMaximumHeight.Checked;
        }
        /// <summary>
        /// Loads the selected tool entry into the editor controls; unsaved edits in the controls
        /// are replaced by the newly selected entry's values.
        /// </summary>
        private void ext_no_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ext_no.SelectedIndex == -1)
            {
                return;
            }
            ext_tool_item tool = (ext_tool_item)this.ext_no.Items[this.ext_no.SelectedIndex];
            this.ext_title.Text = tool.title;
            this.ext_description.Text = tool.description;
            this.ext_exePath.Text = tool.exePath;
            this.ext_use_cmd.Checked = tool.use_cmd;
            this.ext_IconPath.Text = tool.IconPath;
            this.ext_ExeParameter.Text = tool.ExeParameter;
            this.ext_disp_icon.Checked = tool.disp_icon;
            this.ext_disp_menu.Checked = tool.disp_menu;
            this.ext_disp_chatmenu.Checked = tool.disp_chatmenu;
            this.ext_OnStart.Checked = tool.OnStart;
            this.ext_OnExtended.Checked = tool.OnExtended;
            this.ext_OnChange.Checked = tool.OnChange;
            this.ext_OnComment.Checked = tool.OnComment;
            this.ext_enabled.Checked = tool.enabled;
            Utility.SwapImage(this.ext_icon, IconSet(this.ext_IconPath.Text, this.ext_exePath.Text));
            // The plain executable option is chosen when neither command flag is set.
            this.exe_radio.Checked = (!tool.normCmd && !tool.uneiCmd);
            this.uneiCmd.Checked = tool.uneiCmd;
            this.normCmd.Checked = tool.normCmd;
            // "POST" selects index 1; any other value, including null, shows index 0, which
            // button9 saves back as "GET".
            if (tool.webServiceMethod != null && tool.webServiceMethod.Equals("POST"))
            {
                this.webServiceMethod.SelectedIndex = 1;
            }
            else
            {
                this.webServiceMethod.SelectedIndex = 0;
            }
            this.webServiceResponse.Checked = tool.webServiceResponse;
        }
        /// <summary>
        /// Returns a preview icon: the image file at iconPath if it exists, otherwise the icon
        /// associated with the executable at exePath, otherwise null; any exception while loading
        /// also returns null.
        /// </summary>
        internal static Image IconSet(string iconPath, string exePath)
        {
            try
            {
                if (!string.IsNullOrEmpty(iconPath) && File.Exists(iconPath))
                {
                    return Image.FromFile(iconPath);
                }
                if (!string.IsNullOrEmpty(exePath) && File.Exists(exePath))
                {
                    return Icon.ExtractAssociatedIcon(exePath).ToBitmap();
                }
            }
            catch
            {
            }
            return null;
        }
        private void ext_enabled_CheckedChanged(object sender, EventArgs e)
        {
            // Enables or disables the listed editor controls together with the entry's enabled
            // flag.
            this.ext_title.Enabled = this.ext_enabled.Checked;
            this.ext_description.Enabled = this.ext_enabled.Checked;
            this.ext_exePath.Enabled = this.ext_enabled.Checked;
            this.ext_use_cmd.Enabled = this.ext_enabled.Checked;
            this.ext_IconPath.Enabled = this.ext_enabled.Checked;
            this.ext_ExeParameter.Enabled = this.ext_enabled.Checked;
            this.ext_disp_icon.Enabled = this.ext_enabled.Checked;
            this.ext_disp_menu.Enabled = this.ext_enabled.Checked;
            this.ext_disp_chatmenu.Enabled = this.ext_enabled.Checked;
            this.ext_OnStart.Enabled = this.ext_enabled.Checked;
            this.ext_OnExtended.Enabled = this.ext_enabled.Checked;
            this.ext_OnChange.Enabled = this.ext_enabled.Checked;
            this.btnext_exePath.Enabled = this.ext_enabled.Checked;
            this.btnext_IconPath.Enabled = this.ext_enabled.Checked;
            this.webServiceMethod.Enabled = this.ext_enabled.Checked;
            this.webServiceResponse.Enabled = this.ext_enabled.Checked;
        }
        /// <summary>
        /// Adds a new entry numbered one past the highest existing no, or 1 when the list is empty:
        /// with numbers 1, 4 and 2 the new entry gets 5.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            int num = 0;
            ext_tool_item tool = new ext_tool_item();
            if (this.ext_no.Items.Count > 0)
            {
                // OfType skips any item in ext_no that is not an ext_tool_item when finding the
                // highest number.
                num = this.ext_no.Items.OfType<ext_tool_item>().Select((ext_tool_item c) => c.no).Max();
            }
            num++;
            tool.no = num;
            tool.title = "無題";
            tool.enabled = true;
            // Add returns the new item's index; selecting it raises ext_no_SelectedIndexChanged,
            // which loads the new entry into the editor.
            num = this.ext_no.Items.Add(tool);
            this.ext_no.SelectedIndex = num;
        }
        /// <summary>
        /// Copies every editor control back into the selected entry; edits reach the entry only
        /// through this handler.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            if (this.ext_no.SelectedIndex == -1)
            {
                return;
            }
            ext_tool_item tool = (ext_tool_item)this.ext_no.Items[this.ext_no.SelectedIndex];
            tool.title = this.ext_title.Text;
            tool.description = this.ext_description.Text;
            tool.exePath = this.ext_exePath.Text;
            tool.use_cmd = this.ext_use_cmd.Checked;
            tool.IconPath = this.ext_IconPath.Text;
            tool.ExeParameter = this.ext_ExeParameter.Text;
            tool.disp_icon = this.ext_disp_icon.Checked;
            tool.disp_menu = this.ext_disp_menu.Checked;
            tool.disp_chatmenu = this.ext_disp_chatmenu.Checked;
            tool.OnStart = this.ext_OnStart.Checked;
            tool.OnExtended = this.ext_OnExtended.Checked;
            tool.OnChange = this.ext_OnChange.Checked;
            tool.OnComment = this.ext_OnComment.Checked;
            tool.enabled = this.ext_enabled.Checked;
            // The three radio buttons map to the two flags: exe clears both, and each command
            // option sets its own flag and clears the other; with none checked both flags keep
            // their old values.
            if (this.exe_radio.Checked)
            {
                tool.normCmd = false;
                tool.uneiCmd = false;
            }
            else if (this.uneiCmd.Checked)
            {
                tool.uneiCmd = true;
                tool.normCmd = false;
            }
            else if (this.normCmd.Checked)
            {
                tool.normCmd = true;
                tool.uneiCmd = false;
            }
            // With no method selected (index -1) the stored webServiceMethod is left unchanged.
            if (this.webServiceMethod.SelectedIndex == 0)
            {
                tool.webServiceMethod = "GET";
            }
            else if (this.webServiceMethod.SelectedIndex == 1)
            {
                tool.webServiceMethod = "POST";
            }
            tool.webServiceResponse = this.webServiceResponse.Checked;
            // Writing the entry back at its index replaces the list item, which makes the list box
            // redraw it with any new title.
            this.ext_no.Items[this.ext_no.SelectedIndex] = tool;
        }
        private void button10_Click(object sender, EventArgs e)
        {
            if (this.ext_no.SelectedIndex == -1)
            {
                return;
            }
            // Removes the selected entry without confirmation; its no is not reused unless it was
            // the highest.
            this.ext_no.Items.RemoveAt(this.ext_no.SelectedIndex);
        }
        private void btnext_exePath_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog
            {
                Title = "ツールの実行ファイルを選択",
                Filter = "実行 ファイル|*.exe|すべてのファイル|*.*"
            };
            // When the current path names an existing file, the dialog opens in its folder with
            // that file preselected.
            if (!string.IsNullOrEmpty(this.ext_exePath.Text) && File.Exists(this.ext_exePath.Text))
            {
                openFileDialog.InitialDirectory = Path.GetDirectoryName(this.ext_exePath.Text);
                openFileDialog.FileName = this.ext_exePath.Text;
            }
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.ext_exePath.Text = openFileDialog.FileName;
            }
        }
        private void btnext_IconPath_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog
            {
                Title = "ツールのアイコンファイルを選択(ICOファイルは使えません)",
                Filter = "アイコンにつかう画像ファイル(*.gif;*.jpeg;*.jpg;*.bmp;*.wmf;*.png)|*.gif;*.jpeg;*.jpg;*.bmp;*.wmf;*.png"
            };
            // Same starting-folder rule as the executable picker, applied to the icon path.
            if (!string.IsNullOrEmpty(this.ext_IconPath.Text) && File.Exists(this.ext_IconPath.Text))
            {
                openFileDialog.InitialDirectory = Path.GetDirectoryName(this.ext_IconPath.Text);
                openFileDialog.FileName = this.ext_IconPath.Text;
            }
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.ext_IconPath.Text = openFileDialog.FileName;
            }
        }
        /// <summary>
        /// Sets the menu check mark from the selected panel's visible flag before the menu is
        /// shown.
        /// </summary>
        private void castInfoList_MenuStrip_Opening(object sender, CancelEventArgs e)
        {
            if (this.castInfoList.SelectedIndex < 0)
            {
                return;
            }
            SettingColor.CastInfoListItem castInfoListItem = (SettingColor.CastInfoListItem)this.castInfoList.Items[this.castInfoList.SelectedIndex];
            this.表示ToolStripMenuItem.Checked = castInfoListItem.visible;
        }
        private void 表示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.castInfoList.SelectedIndex < 0)
            {
                return;
            }
            SettingColor.CastInfoListItem castInfoListItem = (SettingColor.CastInfoListItem)this.castInfoList.Items[this.castInfoList.SelectedIndex];
            // Flips the check mark and stores the new state on the item, then writes the item back
            // so the list holds the change.
            this.表示ToolStripMenuItem.Checked = !this.表示ToolStripMenuItem.Checked;
            castInfoListItem.visible = this.表示ToolStripMenuItem.Checked;
            this.castInfoList.Items[this.castInfoList.SelectedIndex] = castInfoListItem;
        }
        /// <summary>
        /// The update option is held only as the presence of allowRelVerup.txt in
        /// Program.ConfigPath: index 0 deletes the file, any other index creates it.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            if (this.allowRelVerup.SelectedIndex < 0)
            {
                return;
            }
            string markerFile = Path.Combine(Program.ConfigPath, "allowRelVerup.txt");
            if (this.allowRelVerup.SelectedIndex == 0)
            {
                // If the file is already absent (or already present below), nothing is done and no
                // message is shown.
                if (File.Exists(markerFile))
                {
                    try
                    {
                        File.Delete(markerFile);
                        MessageBox.Show(this, "影響が大きい場合のみアップデートを行う様に設定しました。", "お知らせ");
                        return;
                    }
                    catch
                    {
                        MessageBox.Show(this, "無効に出来ませんでした。" + markerFile + "へのアクセス権が無いかもしれません", "エラー");
                        return;
                    }
                }
            }
            else
            {
                if (!File.Exists(markerFile))
                {
                    try
                    {
                        // The file's text is a note for readers; this code only checks whether the
                        // file exists.
                        StreamWriter streamWriter = File.CreateText(markerFile);
                        streamWriter.WriteLine("バージョンアップをすべて行う場合、このファイルが必要です");
                        streamWriter.Close();
                        MessageBox.Show(this, "すべてのアップデートを受け入れる様に設定しました。", "お知らせ");
                    }
                    catch
                    {
                        MessageBox.Show(this, "有効に出来ませんでした。", "エラー");
                    }
                }
            }
        }
    }
}
