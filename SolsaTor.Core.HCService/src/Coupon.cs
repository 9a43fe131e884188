/*
 * Holds one coupon as received from the coupon endpoints and tracks locally whether it has been
 * redeemed, raising change notifications through SetProperty so bound views refresh. CanUse
 * combines that flag with the expiry time derived from validDate.
 */
using System;
using SolsaTor.Core.Common;
using SelreLix.Core.Mvvm;

namespace SolsaTor.Core.HCService
{
    
    public class Coupon : NotifyPropertyChanged
    {
        private bool _is_used = false;
         
        public long id { get; set; }
        public CouponType couponType { get; set; }
        public string couponCode { get; set; }
        public double valueFee { get; set; }
        public int freeDays { get; set; }
        public int permissionType { get; set; }
        public long validDate { get; set; }

        /// <summary>
        /// Computed on each read from the raw validDate value through TimeConverter, so changing
        /// validDate changes the expiry that CanUse compares.
        /// </summary>
        public DateTime ValidDate { get => TimeConverter.ConvertMillisecondsToDateTime(validDate); }
        public string userPhone { get; set; }
        public string userUuid { get; set; }

        public bool isUsed 
        { 
            get { return _is_used; } 
            // The private setter leaves Use() as the only way to change the flag, and nothing sets
            // it back to false.
            private set { SetProperty(ref _is_used, value); } 
        }

        public void Use()
        {
            isUsed = true;
        }

        public string channelId { get; set; }
        public string memo { get; set; }

        public string activityId { get; set; }
        public long createDate { get; set; }
        public long updateDate { get; set; }

        public bool CanUse()
        {
            // A coupon whose expiry equals the current moment still counts as usable because the
            // comparison is inclusive.
            return !isUsed && ValidDate >= DateTime.Now;
        }
    }

    public enum CouponType
    {
        ReduceCash = 1,
        Exchange = 2
    }
}
