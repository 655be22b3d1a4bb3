using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace DraraTro.ConferenceTrivia.Controls
{
    /// <summary>
    /// Custom panel to create the random graveyard layout
    /// </summary>
    public class GraveyardPanel : Panel
    {
        #region Dependency Properties

        /// <summary>
        /// Value used to scale down the far background items
        /// </summary>
        public double ItemFarScale
        {
            get { return (double)base.GetValue(ItemFarScaleProperty); }
            set { base.SetValue(ItemFarScaleProperty, value); }
        }

        /// <summary>
        /// Value used to scale down the near background items
        /// </summary>
        public double ItemNearScale
        {
            get { return (double)base.GetValue(ItemNearScaleProperty); }
            set { base.SetValue(ItemNearScaleProperty, value); }
        }

        /// <summary>
        /// Count of foreground items
        /// </summary>
        public int ItemForegroundCount
        {
            get { return (int)base.GetValue(ItemForegroundCountProperty); }
            set { base.SetValue(ItemForegroundCountProperty, value); }
        }

        /// <summary>
        /// Count of background rows of items
        /// </summary>
        public int ItemBackgroundRows
        {
            get { return (int)base.GetValue(ItemBackgroundRowsProperty); }
            set { base.SetValue(ItemBackgroundRowsProperty, value); }
        }

        /// <summary>
        /// Amount to jitter the background positions
        /// </summary>
        public int BackgroundPositionJitter
        {
            get { return (int)base.GetValue(BackgroundPositionJitterProperty); }
            set { base.SetValue(BackgroundPositionJitterProperty, value); }
        }

        /// <summary>
        /// Dependency Property static property for Item Scaling
        /// </summary>
        public static readonly DependencyProperty ItemFarScaleProperty = DependencyProperty.Register(
            "ItemFarScale", typeof(double), typeof(GraveyardPanel), new PropertyMetadata(0.25));

        /// <summary>
        /// Dependency Property static property for Item Scaling
        /// </summary>
        public static readonly DependencyProperty ItemNearScaleProperty = DependencyProperty.Register(
            "ItemNearScale", typeof(double), typeof(GraveyardPanel), new PropertyMetadata(1.0));

        /// <summary>
        /// Dependency Property static property for Foreground Count
        /// </summary>
        public static readonly DependencyProperty ItemForegroundCountProperty = DependencyProperty.Register(
            "ItemForegroundCount", typeof(int), typeof(GraveyardPanel), new PropertyMetadata(1));

        /// <summary>
        /// Dependency Property static property for Background Row Count
        /// </summary>
        public static readonly DependencyProperty ItemBackgroundRowsProperty = DependencyProperty.Register(
            "ItemBackgroundRows", typeof(int), typeof(GraveyardPanel), new PropertyMetadata(2));

        /// <summary>
        /// Dependency Property static property for the amount to Jitter Background Positions
        /// </summary>
        public static readonly DependencyProperty BackgroundPositionJitterProperty = DependencyProperty.Register(
            "BackgroundPositionJitter", typeof(int), typeof(GraveyardPanel), new PropertyMetadata(15));

        #endregion

        #region Override Measure and Arrange

        protected override Size MeasureOverride(Size availableSize)
        {
            Size stackSize = new Size();

            // first measure up the children

            // grab the background size (65% of the total width above and divided by how many items will be in the background)
            // and the foreground size (35% of the total width above and divided by how many items will be in the foreground)
            if (base.Children.Count > 0)
            {
                // Background cell width divides 65% of the width by the children per row, using
                // integer division; with 7 children and 2 rows, width is 0.65W / 3.
                Size backgroundSize = new Size(availableSize.Width * 0.65 / (base.Children.Count / this.ItemBackgroundRows), availableSize.Height / this.ItemBackgroundRows);
                Size foregroundSize = new Size(availableSize.Width * 0.35 / ItemForegroundCount, availableSize.Height);

                int counter = 0;
                foreach (UIElement element in base.Children)
                {
                    // The last ItemForegroundCount children are the foreground items; with 5 children
                    // and a count of 1, that is index 4, and every other child counts as background.
                    if ((base.Children.Count - counter - 1) < ItemForegroundCount)
                    {
                        element.Measure(foregroundSize);
                    }
                    else
                    {
                        element.Measure(backgroundSize);
                        // Only background sizes are summed, and this total is returned only when
                        // the available size is unbounded.
                        stackSize.Width = stackSize.Width + element.DesiredSize.Width;
                        stackSize.Height = stackSize.Height + element.DesiredSize.Height;
                    }

                    counter++;
                }
            }
            else // no kids, return (0,0)
            {
                stackSize = new Size(0.0, 0.0);
            }

            // handle unbounded sizes in the measure
            if (double.IsInfinity(availableSize.Height) || double.IsInfinity(availableSize.Width))
                return stackSize;
            else
                return availableSize;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            // initialize counters and randomizer
            int counter = 0;
            // A new generator per arrange pass means every layout pass reshuffles positions and
            // tilts.
            Random rand = new Random();
            int row = 1;
            int column = 0;
            // Columns per row come from integer division of the background count; with 7 children,
            // 1 foreground and 2 rows this gives 3, and any extra items spill into a further row.
            int maxColumn = (base.Children.Count - ItemForegroundCount) / ItemBackgroundRows; // assumes last row is full
            // Background rows start at 35% of the width, leaving the left part for the foreground
            // item.
            double currentX = finalSize.Width * .35;
            double currentY = 0.0;

            // lay out the children
            foreach (UIElement element in base.Children)
            {
                // find the element position and jitter it for non-foreground items
                double nextX;
                double nextY;
                if ((base.Children.Count - counter - 1) < ItemForegroundCount)
                {
                    // The foreground item is placed near the origin, offset by -50 to 49 in each
                    // direction.
                    nextX = rand.Next(-50, 50);
                    nextY = rand.Next(-50, 50);
                }
                else // set background element
                {
                    column++;
                    // Wrapping past maxColumn moves to the next row and restarts at column 1.
                    if (column > maxColumn)
                    {
                        column = 1;
                        row++;
                    }

                    // Jitter is drawn from -BackgroundPositionJitter up to one less than it; with
                    // the default 15 that is -15 to 14.
                    nextX = currentX + ((column - 1) * element.DesiredSize.Width) + rand.Next(this.BackgroundPositionJitter * -1, this.BackgroundPositionJitter);
                    nextY = currentY + ((row - 1) * element.DesiredSize.Height) + rand.Next(this.BackgroundPositionJitter * -1, this.BackgroundPositionJitter);
                }

                // arrange the item
                Rect newPosition = new Rect(nextX, nextY, element.DesiredSize.Width, element.DesiredSize.Height);
                // Each item keeps its desired size; only the position is randomised.
                element.Arrange(newPosition);

                // add a little random rotation to each item
                element.RenderTransform = new RotateTransform();
                ((RotateTransform)element.RenderTransform).Angle = rand.Next(-4, 4);

                // increment counter
                counter++;
            }

            // The panel always claims the whole final size regardless of where children land.
            return finalSize;
        }

        #endregion
    }
}
