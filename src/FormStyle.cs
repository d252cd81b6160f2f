using System;
using System.Drawing;
using System.Windows.Forms;

namespace DraleNor.Admin
{
    /// <summary>
    /// The flat, colored buttons of the forms (see ControllerReleForm.Designer.cs).
    /// </summary>
    internal static class FormStyle
    {
        public static void SetupButton(Button button, string name, string text, Color color, Image image, Point location, EventHandler click)
        {
            button.BackColor = color;
            button.FlatAppearance.BorderSize = 0;
            button.FlatStyle = FlatStyle.Flat;
            button.Font = new Font("Gontserrat", 10.8F);
            button.ForeColor = image == null ? Color.Black : Color.White;
            button.Image = image;
            button.Location = location;
            button.Name = name;
            button.Size = new Size(image == null ? 125 : 160, 39);
            button.Text = text;
            button.TextImageRelation = TextImageRelation.ImageBeforeText;
            button.UseVisualStyleBackColor = false;
            button.Click += click;
        }
    }
}
