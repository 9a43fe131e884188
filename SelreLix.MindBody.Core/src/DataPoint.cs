/*
 * Holds one sample made of a timestamp, a duration, an index, a title and an X/Y pair of doubles,
 * each exposed as a property on the NotifyPropertyChanged base.
 */
using System;
using SelreLix.Core.Mvvm;

namespace SelreLix.MindBody.Core
{
    public class DataPoint : NotifyPropertyChanged
    {
        /// <summary>
        /// Fields are protected, so derived types can read them or pass them to SetProperty
        /// directly.
        /// </summary>
        protected DateTime _time;
        protected TimeSpan _timeSpan;
        protected int _index;
        protected String _title;
        protected double _xValue;
        protected double _yValue;

        /// <summary>
        /// Setters never assign themselves; each hands its backing field by reference to
        /// SetProperty.
        /// </summary>
        public DateTime Time { get { return _time; } set { SetProperty(ref _time, value); } }
        public TimeSpan TimeSpan { get { return _timeSpan; } set { SetProperty(ref _timeSpan, value); } }

        public int Index { get { return _index; } set { SetProperty(ref _index, value); } }
        public String Title { get { return _title; } set { SetProperty(ref _title, value); } }
        /// <summary>
        /// No range check is made, so any double, NaN or infinity included, reaches SetProperty as
        /// given.
        /// </summary>
        public double XValue { get { return _xValue; } set { SetProperty(ref _xValue, value); } }
        public double YValue { get { return _yValue; } set { SetProperty(ref _yValue, value); } }
    }
}
