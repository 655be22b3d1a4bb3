/*
 * Each tombstone starts its ShakeAndAppear storyboard once loaded, after a random delay, so the
 * tombstones in a view appear at different times.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace DraraTro.ConferenceTrivia.Controls
{
    public partial class Tombstone : UserControl
    {
        public Tombstone()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(Tombstone_Loaded);
        }

        private void Tombstone_Loaded(object sender, RoutedEventArgs e)
        {
            Storyboard theShakeAndAppear = Resources["ShakeAndAppear"] as Storyboard;
            // Next(0, 10000) yields 0 to 9999, so a draw of 4321 becomes a 4.321 second delay.
            theShakeAndAppear.BeginTime = TimeSpan.FromSeconds(_random.Next(0, 10000) / 1000.0);
            theShakeAndAppear.Begin();
        }

        /// <summary>
        /// Shared by all instances, so tombstones created together draw different delays.
        /// </summary>
        private static Random _random = new Random();
    }
}
