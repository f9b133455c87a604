/*
 * Keeps site connection settings as files in a "sites" folder under the current directory, one
 * file per site named after it with the ".iki" extension, holding address, port, user and password
 * on four lines. The Site property moves values between the text boxes and a Site object. Saving
 * writes the form's values to a file and relists the folder into the combo box. Selecting an entry
 * reads its file back into the form.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Alnenex.Ikey
{
    /// <summary>
    /// Page de configuration de Clé i.
    /// </summary>
    public partial class ConfigurationPage : UserControl
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ConfigurationPage"/>.
        /// </summary>
        public ConfigurationPage()
        {
            InitializeComponent();
            // The handler is attached before RefreshSites runs, so selecting the first listed site
            // at startup already loads it into the fields.
            _comboBoxSites.SelectedIndexChanged += new EventHandler(ComboBoxSites_SelectedIndexChanged);

            // RefreshSites lists this folder, so it has to exist first.
            if (!Directory.Exists("sites")) Directory.CreateDirectory("sites");

            RefreshSites();
        }

        /// <summary>
        /// Obtient ou fixe le site en cours.
        /// </summary>
        public Site Site
        {
            get
            {
                // Each read builds a new Site, so changing the returned object does not change the
                // form until it is assigned back.
                Site site = new Site();
                site.Name = _textBoxName.Text;
                site.Address = _textBoxAddress.Text;
                site.Port = _textBoxPort.Text;
                site.User = _textBoxUser.Text;
                site.Password = _textBoxPassword.Text;

                return site;
            }
            set
            {
                Site site = value;
                _textBoxName.Text = site.Name;
                _textBoxAddress.Text = site.Address;
                _textBoxPort.Text = site.Port;
                _textBoxUser.Text = site.User;
                _textBoxPassword.Text = site.Password;
            }
        }

        /// <summary>
        /// Enregistre le site en cours.
        /// </summary>
        public void SaveCurrent()
        {
            Site site = Site;

            // An existing file with the same name is overwritten. The four lines must stay in the
            // order the selection handler reads them.
            using (StreamWriter writer = new StreamWriter(Path.Combine("sites", site.Name + ".iki")))
            {
                writer.WriteLine(site.Address);
                writer.WriteLine(site.Port);
                writer.WriteLine(site.User);
                writer.WriteLine(site.Password);
            }

            // Refreshing selects and loads the first file. Selecting the saved name afterwards
            // reloads the file just written; for example, saving "B" while "A" exists loads A,
            // then B.
            RefreshSites();

            _comboBoxSites.SelectedItem = site.Name;
        }

        /// <summary>
        /// Supprime le site en cours.
        /// </summary>
        public void DeleteCurrent()
        {
            // The file name comes from the name text box, not from the combo box selection.
            File.Delete(Path.Combine("sites", _textBoxName.Text + ".iki"));

            // If other files remain, the refresh below selects the first one, and its values
            // replace these cleared fields.
            Site = new Site();

            RefreshSites();
        }

        /// <summary>
        /// Actualise la liste des sites.
        /// </summary>
        private void RefreshSites()
        {
            _comboBoxSites.Items.Clear();

            foreach (string file in Directory.GetFiles("sites", "*.iki"))
            {
                _comboBoxSites.Items.Add(Path.GetFileNameWithoutExtension(file));
            }

            if (_comboBoxSites.Items.Count > 0) _comboBoxSites.SelectedIndex = 0;
        }

        /// <summary>
        /// Fonction appelée lors de la sélection de site.
        /// </summary>
        /// <param name="sender">Contrôle source.</param>
        /// <param name="e">Paramètres de l'événement.</param>
        private void ComboBoxSites_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing is loaded when no entry is selected.
            if (_comboBoxSites.SelectedItem == null) return;

            Site site = new Site();

            using (StreamReader reader = new StreamReader(Path.Combine("sites", _comboBoxSites.SelectedItem.ToString() + ".iki")))
            {
                site.Name = _comboBoxSites.SelectedItem.ToString();
                // ReadLine returns null past the end, so a file with fewer than four lines leaves
                // the later fields null.
                site.Address = reader.ReadLine();
                site.Port = reader.ReadLine();
                site.User = reader.ReadLine();
                site.Password = reader.ReadLine();
            }

            Site = site;
        }
    }
}
