/*
 * Binds both windows to one model. The main window and the display window share this instance as
 * their data context, so commands issued in one change what the other shows. Each command calls
 * into the model and then raises PropertyChanged for the derived properties the views read, such
 * as the subtitle text or the grid row and column sizes. Alignment is stored in ViewSettings as a
 * fraction from 0 to 1 and exposed here on a 0 to 10 scale.
 */
using System.Windows;
using System.ComponentModel;
using System.Globalization;
using Microsoft.Win32;

namespace SubtitlesShower
{
    public class ViewModel : INotifyPropertyChanged
    {
        SubShower _subShower;

        public ViewModel()
        {
            Model = new Model();
            // The display window is created once here and only shown or hidden afterwards.
            _subShower = new SubShower(this);
            // Closing the display window with its own title bar hides it too, so Show can show it
            // again; the program's shutdown still closes it.
            _subShower.Closing += (s, e) => { e.Cancel = true; _subShower.Hide(); };

            ShowCommand = new Command(Show);
            EndShowCommand = new Command(EndShow);
            // Next and Prev get predicates, so their bound controls are disabled at the ends of
            // the subtitle list.
            NextCommand = new Command(Next, CanGoNext);
            PrevCommand = new Command(Prev, CanGoPrev);
            OpenFileCommand = new Command(OpenFile);
            SetToCenterCommand = new Command(SetToCenter);
        }

        public Model Model { get; set; }

        // **************************** DATA BINDING VARIBLES *************************** //

        public string CurrentSubtitle { get { return Model.CurrentSubtitle; } }

        bool isRightToLeft = false;
        public bool IsRightToLeft
        {
            get => isRightToLeft;
            set
            {
                isRightToLeft = value;
                // Only FlowDirection is announced, and that property is recomputed from this flag
                // when read.
                OnPropertyChanged("FlowDirection");
            }
        }

        public FlowDirection FlowDirection { get => IsRightToLeft ? FlowDirection.RightToLeft : FlowDirection.LeftToRight; }

        public ViewSettings ViewSettings { get { return Model.ViewSettings; } }

        /// <summary>
        /// These are star-size strings for the grid rows around the text: a fraction of 0.1 gives
        /// "0.1*" above and "0.9*" below, a 1 to 9 split of the height. Invariant culture keeps a
        /// point as the decimal separator.
        /// </summary>
        public string UpperRowHeight { get { return ViewSettings.VerticalAlignment.ToString(CultureInfo.InvariantCulture) + "*"; } }
        public string LowerRowHeight { get { return (1.0 - ViewSettings.VerticalAlignment).ToString(CultureInfo.InvariantCulture) + "*"; } }
        public double VerticalAlignment
        {
            get { return ViewSettings.VerticalAlignment * 10; }
            set
            {
                // A value of 3 on the 0 to 10 scale stores 0.3, and both row sizes are announced
                // so the layout follows.
                ViewSettings.VerticalAlignment = value / 10.0;
                OnPropertyChanged("UpperRowHeight");
                OnPropertyChanged("LowerRowHeight");
            }
        }

        public string LeftColumbWidth { get { return ViewSettings.HorizontalAlignment.ToString(CultureInfo.InvariantCulture) + "*"; } }
        public string RightColumbWidth { get { return (1.0 - ViewSettings.HorizontalAlignment).ToString(CultureInfo.InvariantCulture) + "*"; } }
        public double HorizontalAlignment
        {
            get { return ViewSettings.HorizontalAlignment * 10; }
            set
            {
                ViewSettings.HorizontalAlignment = value / 10.0;
                OnPropertyChanged("LeftColumbWidth");
                OnPropertyChanged("RightColumbWidth");
            }
        }

        // ******************************** COMMANDS ************************************ //

        public Command ShowCommand { get; set; }
        public Command EndShowCommand { get; set; }
        public Command NextCommand { get; set; }
        public Command PrevCommand { get; set; }
        public Command OpenFileCommand { get; set; }
        public Command SetToCenterCommand { get; set; }

        void SetToCenter(object p)
        {
            // Setting 5.0 stores 0.5, the default, which splits the width equally between the left
            // and right columns.
            HorizontalAlignment = 5.0;
            OnPropertyChanged("HorizontalAlignment");
        }
        void OpenFile(object p)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Text files (*.txt)|*.txt";
            if (openFileDialog.ShowDialog() == true)
            {
                Model.LoadFile(openFileDialog.FileName);
            }
            // This is raised even when the dialog is cancelled; in that case the text stays as it
            // was.
            OnPropertyChanged("CurrentSubtitle");
        }
        void Next(object p)
        {
            Model.Next();
            OnPropertyChanged("CurrentSubtitle");
        }
        bool CanGoNext(object p) { return Model.CanGoNext(); }
        void Prev(object p)
        {
            Model.Prev();
            OnPropertyChanged("CurrentSubtitle");
        }
        bool CanGoPrev(object p) { return Model.CanGoPrev(); }

        void Show(object p) { _subShower.Show(); }
        /// <summary>
        /// Hides the display window, so Show can show it again.
        /// </summary>
        void EndShow(object p) { _subShower.Hide(); }

        // ***************************** NOTIFICATIONS *************************************

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
