/*
 * Defines a user record with two roles: a row in a SQLite table, keyed by an auto-incremented Id,
 * and a bindable object whose profile fields are written through SetProperty from the
 * NotifyPropertyChanged base. The profile fields (names, logo, gender, phone, birth date,
 * education, location, QR code and its validity date, height, weight) each have a private backing
 * field. The identity and token fields are plain auto-properties and skip SetProperty.
 */
using System;

using SelreLix.Core.Mvvm;

using SQLite;

namespace SolsaTor.Core.User
{
    public class UserInfo : NotifyPropertyChanged
    {
        private string nickName;
        private string userName;
        private string userLogo;
        private Gender gender;
        private string mobilePhone;
        private DateTime birth;
        private string education;
        private string userLocation;
        private string qRCode;
        private string validDate;
        private string height;
        private string weight;

        /// <summary>
        /// sqlite-net fills this in on insert, so an object that was never inserted keeps the
        /// default 0.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public long Id { get; set; }

        /// <summary>
        /// 用户唯一标识
        /// </summary>
        public string UUID { get; set; }

        public string UserName
        {
            get { return userName; }
            // Each setter passes its backing field by ref so SetProperty can write the new value
            // into it.
            set { SetProperty(ref userName, value); }
        }

        public string NickName
        {
            get { return nickName; }
            set { SetProperty(ref nickName, value); }
        }

        public string UserLogo
        {
            get { return userLogo; }
            set { SetProperty(ref userLogo, value); }
        }

        public Gender Gender
        {
            get { return gender; }
            set { SetProperty(ref gender, value); }
        }

        public string MobilePhone
        {
            get { return mobilePhone; }
            set { SetProperty(ref mobilePhone, value); }
        }

        public DateTime Birth
        {
            get => birth;
            set => SetProperty(ref birth, value);
        }

        public string Education
        {
            get { return education; }
            set { SetProperty(ref education, value); }
        }

        /// <summary>
        /// Holds free text; it is not typed as the UserLocation enum of the same name.
        /// </summary>
        public string UserLocation
        {
            get { return userLocation; }
            set { SetProperty(ref userLocation, value); }
        }

        public string AccessToken { get; set; }

        public int ExpiresIn { get; set; }

        public string RefreshToken { get; set; }

        public string OpenId { get; set; }

        /// <summary>
        /// 二维码（SVG字符串）
        /// </summary>
        public string QRCode
        {
            get => qRCode;
            set => SetProperty(ref qRCode, value);
        }

        /// <summary>
        /// 二维码有效期（格式：yyyy年MM月dd日）
        /// </summary>
        public string ValidDate
        {
            // Kept as text in the format given above rather than as a DateTime like Birth, so no
            // parsing happens here.
            get => validDate;
            set => SetProperty(ref validDate, value);
        }

        /// <summary>
        /// 身高（范围：1-3米）
        /// </summary>
        public string Height
        {
            get => height;
            set => SetProperty(ref height, value);
        }

        /// <summary>
        /// 体重（范围：1-500公斤）
        /// </summary>
        public string Weight
        {
            get => weight;
            set => SetProperty(ref weight, value);
        }

        /// <summary>
        /// 微信中能唯一标识一个用户
        /// </summary>
        public string UnionId { get; set; }

        /// <summary>
        /// Apple ID中的用户标识
        /// </summary>
        public string AppleId { get; set; }

        /// <summary>
        /// sqlite-net builds rows through a public parameterless constructor when it reads a table,
        /// so this must stay.
        /// </summary>
        public UserInfo()
        {
        }
    }
}
