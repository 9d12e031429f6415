/*
 * Renders a bound sequence of events as a two-column timeline grid, rebuilt from scratch whenever
 * DetailsSource changes. Each non-movement event becomes its own row of time and text, while runs
 * of consecutive movement events merge into one summary row per stopped or moving stretch. Local
 * functions share the grid, the row counter and the running group totals, so an open group is
 * flushed before the next event's row is added, keeping rows in time order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelteTix.Controls;
using PelteTix.Extensions;
using PelteTix.I18N.Resources;
using PelteTix.Models;
using Xamarin.Forms;

namespace PelteTix.Views.Location
{
	public class RouteDetailsListView : ContentView
	{
		public static readonly BindableProperty DetailsSourceProperty = BindableProperty.Create(nameof (DetailsSource), typeof (IEnumerable<EventModel>), typeof (RouteDetailsListView), propertyChanged: null, defaultBindingMode: BindingMode.OneWay, validateValue: null, coerceValue: null, defaultValueCreator: null);
		public IEnumerable<EventModel> DetailsSource
		{
			get => (IEnumerable<EventModel>) this.GetValue(DetailsSourceProperty);
		    set => this.SetValue(DetailsSourceProperty, (object) value);
		}

        /// <summary>
        /// Only a DetailsSource change triggers a rebuild; every other property change passes
        /// straight through.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = null)
		{
			base.OnPropertyChanged(propertyName);
			if (propertyName != nameof (DetailsSource))
				return;
			this.OnDetailsSourceChanged();
		}

		void OnDetailsSourceChanged()
		{
			// Picks the format from the nonzero time components, so lower units can be dropped: 1h
			// 0m 30s uses the hours-only format, and a zero span formats as an empty string.
			string FormatTime(TimeSpan time)
			{
				int hours = time.Hours;
				int minutes = time.Minutes;
				int seconds = time.Seconds;
				string format;
				if (hours > 0)
					format = minutes > 0 ? AppTexts.RouteDetails_MovementGroup_TimeFormat_HM : AppTexts.RouteDetails_MovementGroup_TimeFormat_H;
				else if (minutes > 0)
					format = seconds > 0 ? AppTexts.RouteDetails_MovementGroup_TimeFormat_MS : AppTexts.RouteDetails_MovementGroup_TimeFormat_M;
				else if (seconds > 0)
					format = AppTexts.RouteDetails_MovementGroup_TimeFormat_S;
				else
					format = "";
				return string.Format(format, (object) hours, (object) minutes, (object) seconds);
			}

			this.Content = null;
			// Content is cleared first, so a null or empty source leaves the view blank. Returning
			// here also guarantees First() below has an element.
			if (this.DetailsSource == null || !this.DetailsSource.Any<EventModel>())
				return;
			Style smallLabelStyle = Application.Current.Resources.GetStyle("SmallLabelStyle");
			Grid grid = new Grid()
			{
				ColumnSpacing = Theme.SmallSpacing,
				RowSpacing = 0.0,
				ColumnDefinitions = {
					new ColumnDefinition()
					{
						Width = new GridLength(1.0, GridUnitType.Star)
					},
					new ColumnDefinition()
					{
						Width = new GridLength(1.0, GridUnitType.Auto)
					}
				},
				RowDefinitions = new RowDefinitionCollection()
			};
			int rows = 0;
			string previousLeftText = null;
			int groupCount = 0;
			int groupSum = 0;
			double groupKm = 0.0;
			EventModel groupStartEvent = null;
			EventModel previousEvent = null;
			// Duration and time of each group row are measured from this event, which is the event
			// just before the group starts or the very first event.
			EventModel groupPreviousEvent = this.DetailsSource.First<EventModel>();

			// Only called while a group is open, and a group always has at least one counted
			// movement, so groupCount is never zero in the division below.
			void FlushGroup(EventModel endEvent)
			{
				string timeText = groupPreviousEvent.Date.ToString("T");
				string text;
				// Integer average of the group's speeds, e.g. 30, 50 and 40 give 120 / 3 = 40.
				// Zero marks a stopped run.
				int averageSpeed = groupSum / groupCount;
				if (averageSpeed == 0)
				{
					text = string.Format(AppTexts.RouteDetails_MovementGroup_Stopped, (object) FormatTime(endEvent.Date - groupPreviousEvent.Date));
				}
				else
				{
					// Distances of 1 km or more show in km to one decimal; smaller ones show in
					// metres, e.g. 0.4567 km gives 457. Zero distance uses the movement text that
					// has no distance.
					string distanceText = groupKm >= 1.0
						? string.Format(AppTexts.RouteDetails_MovementGroup_Distance_Format_Km, (object) Math.Round(groupKm, 1))
						: groupKm > 0.0
							? string.Format(AppTexts.RouteDetails_MovementGroup_Distance_Format_M, (object) Math.Round(groupKm * 1000.0))
							: "";
					text = string.Format(string.IsNullOrWhiteSpace(distanceText) ? AppTexts.RouteDetails_MovementGroup_Movement_WO_Distance : AppTexts.RouteDetails_MovementGroup_Movement, (object) FormatTime(endEvent.Date - groupPreviousEvent.Date), (object) averageSpeed, (object) distanceText);
				}
				AddEvent(timeText, text, false);
				groupStartEvent = null;
				groupCount = 0;
				groupSum = 0;
				groupKm = 0.0;
			}

			void AddEvent(string leftText, string rightText, bool isAlert)
			{
				// A repeated time text gets no left label, so consecutive rows at the same time
				// share one time cell and no divider.
				Label leftLabel = leftText != previousLeftText
					? new Label()
					{
						Text = leftText,
						TextColor = Theme.SecondaryText,
						HorizontalTextAlignment = TextAlignment.Start,
						Style = smallLabelStyle
					}
					: null;
				previousLeftText = leftText;
				Label rightLabel = new Label()
				{
					HorizontalOptions = LayoutOptions.StartAndExpand,
					Text = rightText,
					TextColor = isAlert ? Theme.Primary : Theme.PrimaryText,
					LineBreakMode = LineBreakMode.WordWrap,
					Style = smallLabelStyle
				};
				// A new time after the first row gets its own divider row before the entry, which
				// shifts the entry down by one row.
				if (rows > 0 && leftLabel != null)
				{
					grid.RowDefinitions.Add(new RowDefinition()
					{
						Height = new GridLength(1.0, GridUnitType.Star)
					});
					AddDivider();
					++rows;
				}
				grid.RowDefinitions.Add(new RowDefinition()
				{
					Height = new GridLength(1.0, GridUnitType.Star)
				});
				if (leftLabel != null)
					grid.Children.Add((View) leftLabel, 0, rows);
				grid.Children.Add((View) rightLabel, 1, rows);
				++rows;
			}

			void AddDivider()
			{
				Divider element = new Divider() { Margin = Theme.SmallVerticalPadding };
				Grid.SetRow(element, rows);
				Grid.SetColumn(element, 0);
				Grid.SetColumnSpan(element, 2);
				grid.Children.Add(element);
			}

			// Adds a power-on row at the first event's time when the source doesn't start with
			// one.
			if (groupPreviousEvent.EventType != EventType.PowerOnOBD)
            {
                AddEvent(groupPreviousEvent.Date.ToString("T"), Event.EventTypeName(EventType.PowerOnOBD, false), false);
			}
			foreach (EventModel currentEvent in this.DetailsSource)
			{
				if (currentEvent.OriginalEvent.IsMovement)
				{
					int speed = currentEvent.OriginalEvent.Speed;
					if (groupStartEvent == null)
						groupStartEvent = currentEvent;
					else if (speed == 0 && groupSum != 0 || speed != 0 && groupSum == 0)
					{
						FlushGroup(currentEvent);
						groupStartEvent = currentEvent;
						// The next run is timed from the last event of the run just closed.
						groupPreviousEvent = previousEvent;
					}
					groupSum += speed;
					groupKm += currentEvent.OriginalEvent.PartialMileage;
					++groupCount;
				}
				else
				{
					if (groupStartEvent != null)
					{
						// Distance reaching the closing non-movement event counts toward the group
						// it ends.
						if (currentEvent != groupStartEvent)
							groupKm += currentEvent.OriginalEvent.PartialMileage;
						FlushGroup(currentEvent);
					}
					AddEvent(currentEvent.Date.ToString("T"), currentEvent.EventText, currentEvent.IsAlert);
					groupPreviousEvent = currentEvent;
				}
				previousEvent = currentEvent;
			}
			// A group still open at the end is closed using the source's final event as its end
			// time.
			if (groupStartEvent != null)
            {
                FlushGroup(this.DetailsSource.Last<EventModel>());
			}
            // A closing divider goes in the row after the last entry.
            AddDivider();
            this.Content = (View)grid;
		}

		public RouteDetailsListView()
		{
		}
	}
}
