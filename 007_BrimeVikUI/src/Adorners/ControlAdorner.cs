/*
 * Shows one WPF Control as the adornment layered over another element. Setting Child removes the
 * old control from the visual tree before adding the new one. Layout then stretches that control
 * over the whole adorner area.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Effects;
using BrimeVik.Service.Annotations;
using ColorConverter = System.Windows.Media.ColorConverter;

namespace BrimeVik.UI.Adorners
{
    public class ControlAdorner : Adorner
    {
        private Control _child;
        public Control Child
        {
            get => _child;
            set
            {
                if (_child != null)
                    RemoveVisualChild(_child);
                _child = value;
                if (_child != null)
                    AddVisualChild(_child);
            }
        }

        protected override int VisualChildrenCount
            => 1;

        public ControlAdorner([NotNull]UIElement adornedElement) : base(adornedElement)
        {
        }

        /// <summary>
        /// Child must be set before layout runs; it is stretched to finalSize, and its actual size
        /// is reported back.
        /// </summary>
        protected override Size ArrangeOverride(Size finalSize)
        {
            _child.Arrange(new Rect(new Point(0, 0), finalSize));
            return new Size(_child.ActualWidth, _child.ActualHeight);
        }

        protected override Visual GetVisualChild(int index)
        {
            if (index != 0) throw new ArgumentOutOfRangeException();

            return _child;
        }
    }
}
