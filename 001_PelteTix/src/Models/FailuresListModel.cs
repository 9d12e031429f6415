/*
 * Pages failure records into an observable collection, newest first, filtered by an optional date
 * range and by the solved flag fixed at construction.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using PelteTix.Mvvm;
using PelteTix.Services;

namespace PelteTix.Models
{
    public class FailuresListModel : ObservablePaginatedCollection<Failure>
    {
        public const int PageSize = 30;

        private readonly bool? _solved;

        private DateTime? _startDate;
        public DateTime? StartDate
        {
            get => _startDate;
            set => SetProperty(ref _startDate, value, nameof(StartDate));
        }

        private DateTime? _endDate;
        public DateTime? EndDate
        {
            get => _endDate;
            set => SetProperty(ref _endDate, value, nameof(EndDate));
        }

        public FailuresListModel(bool? solved) => _solved = solved;

        public async Task<bool> LoadMore()
        {
            // Current is the count already loaded and serves as the skip offset for the next page.
            var newFailures = await DataStorage.ListFailuresAsync(StartDate, EndDate, _solved, OrderType.Descending, Current, PageSize);
            if (newFailures == null)
            {
                Clear();
                HasError = true;
                return false;
            }

            Current += newFailures.Length;
            // A full page means more may exist: 30 returned allows another call, while 12 ends
            // paging.
            CanLoadMore = newFailures.Length >= PageSize;
            AddRange(newFailures);
            // Set only when nothing has been loaded across all pages so far.
            if (!this.Any())
                IsEmpty = true;
            return true;
        }
    }
}
