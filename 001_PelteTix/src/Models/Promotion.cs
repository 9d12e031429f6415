/*
 * Holds promotion data in two layers: the raw excerpt, details, place and tag shapes read as JSON,
 * and bindable models built from them for the list card and the details page. Each model takes its
 * data once in its constructor, turning image ids into URLs through DataStorage, while the shared
 * base works out from the end date whether the promotion is in its last days. Apart from IsNew and
 * IsFavorite, the excerpt and details models expose only get-only values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelteTix.Converters;
using PelteTix.Mvvm;
using PelteTix.Services;
using Newtonsoft.Json;

namespace PelteTix.Models
{
    /// <summary>
    /// A promotion as the list returns it. ParticipantId identifies it in every marketing call.
    /// </summary>
    public class PromotionExcerpt
    {
        public long ParticipantId { get; set; }
        public string Title { get; set; }
        public string Synopsis { get; set; }
        public long ImageId { get; set; }
        /// <summary>
        /// Null means no end date, which the models treat as never being in the last days.
        /// </summary>
        [JsonConverter(typeof(TimestampJsonConverter))]
        public DateTime? EndDate { get; set; }
        public PromotionPlace[] Places { get; set; }
    }

    /// <summary>
    /// A shop or outlet where a promotion can be redeemed. Distance (meters from the user) is
    /// worked out by the app.
    /// </summary>
    public class PromotionPlace
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string Phone { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        /// <summary>
        /// Ignored in both directions by Newtonsoft.Json, so it keeps its default of 0 until the
        /// app sets it.
        /// </summary>
        [JsonIgnore]
        public double Distance { get; set; }
    }

    public class PromotionTag
    {
        public long Id { get; set; }
        public string Tag { get; set; }
    }

    /// <summary>
    /// A filter chip; Id 0 stands for all promotions.
    /// </summary>
    public class PromotionTagModel : BindableBase
    {
        private bool _current;

        public long Id { get; set; }
        public string Tag { get; set; }
        public bool Current { get => _current; set => SetProperty(ref _current, value); }
    }

    /// <summary>
    /// How the promotional code is shown.
    /// </summary>
    public enum PromotionCodeType
    {
        Text = 0,
        QR = 1,
        BarCode = 2
    }

    public class PromotionDetails
    {
        public string Title { get; set; }
        public string Synopsis { get; set; }
        public string Description { get; set; }
        public string Conditions { get; set; }
        public string PromotionalCode { get; set; }
        public PromotionCodeType CodeType { get; set; }
        public string ButtonText { get; set; }
        public string ExternalUrl { get; set; }
        public long[] ImagesIds { get; set; }
        [JsonConverter(typeof(TimestampJsonConverter))]
        public DateTime? EndDate { get; set; }
        public PromotionPlace[] Places { get; set; }
    }

    /// <summary>
    /// Shared by the list card and the details page: LastDays is true when the promotion ends
    /// within Tenant.MarketingPromotionsLastDaysThreshold.
    /// </summary>
    public abstract class PromotionModelBase : BindableBase
    {
        private bool _isNew;
        private bool _isFavorite;

        /// <summary>
        /// Computed once from DateTime.Now, so LastDays does not change while the model lives. With
        /// a threshold of three days, an end two days ahead gives true and one five days ahead
        /// gives false; an end already past gives a negative span, also true.
        /// </summary>
        protected PromotionModelBase(DateTime? endDate) =>
            LastDays = endDate.HasValue && endDate.Value - DateTime.Now <= Tenant.MarketingPromotionsLastDaysThreshold;

        public bool LastDays { get; }
        public bool IsNew { get => _isNew; set => SetProperty(ref _isNew, value); }
        public bool IsFavorite { get => _isFavorite; set => SetProperty(ref _isFavorite, value); }
    }

    public class PromotionExcerptModel : PromotionModelBase
    {
        public PromotionExcerptModel(PromotionExcerpt excerpt) : base(excerpt.EndDate)
        {
            ParticipantId = excerpt.ParticipantId;
            Title = excerpt.Title;
            Synopsis = excerpt.Synopsis;
            // The URL is built from the id at construction and is not recomputed.
            ImageUrl = DataStorage.MarketingPromotionImageUrl(excerpt.ImageId);
            // The array is shared, not copied, and may stay null, unlike PromotionDetailsModel,
            // which turns a null into an empty list.
            Places = excerpt.Places;
        }

        public long ParticipantId { get; }
        public string Title { get; }
        public string Synopsis { get; }
        public string ImageUrl { get; }
        public PromotionPlace[] Places { get; }
    }

    /// <summary>
    /// Images holds the URLs of the promotion's images.
    /// </summary>
    public class PromotionDetailsModel : PromotionModelBase
    {
        public PromotionDetailsModel(PromotionDetails details) : base(details.EndDate)
        {
            Title = details.Title;
            Synopsis = details.Synopsis;
            Description = details.Description;
            Conditions = details.Conditions;
            PromotionalCode = details.PromotionalCode;
            ButtonText = details.ButtonText;
            ExternalUrl = details.ExternalUrl;
            // A null id array becomes an empty list; otherwise each id maps, in order, to one URL,
            // so ids [7, 9] give two URLs.
            Images = (details.ImagesIds ?? new long[0]).Select(DataStorage.MarketingPromotionImageUrl).ToList();
            // Copies the places into a new list, which is empty when the server sent none.
            Places = (details.Places ?? new PromotionPlace[0]).ToList();
        }

        public string Title { get; }
        public string Synopsis { get; }
        public string Description { get; }
        public string Conditions { get; }
        public string PromotionalCode { get; }
        public string ButtonText { get; }
        public string ExternalUrl { get; }
        public List<string> Images { get; }
        public List<PromotionPlace> Places { get; }
    }
}
