using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using GuestControlSys_GUI.Models;
using Microsoft.EntityFrameworkCore;

namespace GuestControlSys_GUI
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, INotifyPropertyChanged
    {
        AppContext context;


        public ObservableCollection<GuestModel> GuestsList { get; set; }
        public GuestModel SelectedGuest { get; set; }

        GuestModel newGuest = new GuestModel();
        public GuestModel NewGuest
        { get { return newGuest; }
          set { newGuest = value; OnPropertyChanged("NewGuest"); }
        }
        
        public MainWindow()
        {
            InitializeComponent();
            this.DataContext = this;
            LoadData();
        }

        private void LoadData()
        {
            context = AppContext.GetContext();
            context.Guests.Load();
            // The grid binds to the context's Local view, so adding to or removing from this
            // collection makes the context track an insert or delete for SaveChanges. The grid is
            // bound since DataContext was set, so it is told that GuestsList has changed.
            GuestsList = context.Guests.Local.ToObservableCollection();
            OnPropertyChanged("GuestsList");
        }

        private void exited_BTN_Click(object sender, RoutedEventArgs e)
        {
            if (SelectedGuest != null)
            {
                MessageBoxResult delete = MessageBox.Show($"Biztosan törölni kívánja a(z) {SelectedGuest.Name} ({SelectedGuest.CardNum}) nevű vendég belépőt?", "Megerősítés", MessageBoxButton.YesNo, MessageBoxImage.Question);
                if (delete == MessageBoxResult.Yes)
                {
                    // Removing from the Local view marks the guest deleted, and the next line
                    // deletes its row.
                    GuestsList.Remove(SelectedGuest);
                    context.SaveChanges();
                }
            }
        }

        private void save_BTN_Click(object sender, RoutedEventArgs e)
        {
            if (InputCheck())
            {
                NewGuest.EnterDate = DateTime.Now;
                GuestsList.Add(NewGuest);
                context.SaveChanges();
                // A fresh instance keeps later typing from editing the saved guest. The property
                // notification also clears the bound text boxes.
                NewGuest = new GuestModel();
            }
        }

        private bool InputCheck()
        {
            if (string.IsNullOrWhiteSpace(NewGuest.Name))
            {
                MessageBox.Show("A név mező kitöltése kötelező!", "Hiba!", MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // For example, "123456AB" passes, but "12345678" and "123456A" fail.
            if (NewGuest.CardNum == null || NewGuest.CardNum.Length != 8 ||             // Ha a kártyaszám null, hossza nem 8, vagy az első 6 karakter nem szám, vagy a
                !(int.TryParse(NewGuest.CardNum.Substring(0,6), NumberStyles.None, null, out int result)) ||     // 7. vagy 8. karakter számjegy, akkor hiba.
                Char.IsDigit(NewGuest.CardNum[6]) || Char.IsDigit(NewGuest.CardNum[7]))
            {
                MessageBox.Show("A belépőkártya számának formátuma nem megfelelő!", "Hiba!", MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            else
            {
                // The card number is uppercased only after it passes the checks.
                NewGuest.CardNum = NewGuest.CardNum.ToUpper();
                return true;
            }
        }

        public event PropertyChangedEventHandler? PropertyChanged;
        public void OnPropertyChanged(string tulajdonsagNev)
        { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(tulajdonsagNev)); }
    }
}
