/*
 * Shows a borderless, topmost splash form with an optional background image and a label giving the
 * name and year. The form is held in one static field so a later call can close it.
 * ShowSplashDialog closes any splash still open first, so only one exists at a time.
 * CloseSplashDialog disposes the form and its image and clears the field, and does nothing when
 * none is open.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DRARINIX.DRARINIXControls
{
    /// <summary>
    /// Splash window shown while the application starts: the start-up image with the
    /// application name and year of release. It is shown without blocking and closed by
    /// CloseSplashDialog.
    /// </summary>
    public static class StartUpSplashDialog
    {
        private static Form s_splash;

        public static void ShowSplashDialog(string imagePath, string appName, string yearOfRelease)
        {
            CloseSplashDialog();

            Form splash = new Form();
            splash.FormBorderStyle = FormBorderStyle.None;
            splash.StartPosition = FormStartPosition.CenterScreen;
            splash.ShowInTaskbar = false;
            splash.TopMost = true;
            splash.BackColor = Color.White;
            splash.ClientSize = new Size(480, 300);

            if (!string.IsNullOrEmpty(imagePath) && File.Exists(imagePath))
            {
                Image image = Image.FromFile(imagePath);
                splash.BackgroundImage = image;
                splash.BackgroundImageLayout = ImageLayout.Stretch;
                // Replaces the 480 by 300 default, so the window takes the image's own size and
                // Stretch draws it unscaled.
                splash.ClientSize = image.Size;
            }

            Label nameLabel = new Label();
            nameLabel.BackColor = Color.Transparent;
            nameLabel.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point);
            nameLabel.Text = appName + " " + yearOfRelease;
            nameLabel.AutoSize = true;
            // Placed 36 pixels above the final bottom edge, so it follows the image height: a
            // 300-high window gives y = 264.
            nameLabel.Location = new Point(12, splash.ClientSize.Height - 36);
            splash.Controls.Add(nameLabel);

            s_splash = splash;
            splash.Show();
            splash.Refresh();
        }

        public static void CloseSplashDialog()
        {
            if (s_splash != null)
            {
                Image image = s_splash.BackgroundImage;
                s_splash.Close();
                s_splash.Dispose();
                if (image != null)
                    image.Dispose();
                s_splash = null;
            }
        }
    }
}
