namespace Enterprise.Licensing.Interop
{
    /// <summary>
    /// License owner contact details. All fields are plain strings and may be null when the key
    /// carries none.
    /// </summary>
    public struct OwnerInfo
    {
        /// <summary>
        /// Название компании-лицензиата.
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// Имя владельца лицензии.
        /// </summary>
        public string LicenseOwner { get; set; }

        /// <summary>
        /// Страна.
        /// </summary>
        public string Country { get; set; }

        /// <summary>
        /// Город.
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// Адрес.
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// Телефон.
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// Факс.
        /// </summary>
        public string Fax { get; set; }

        /// <summary>
        /// Адрес электронной почты.
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Сайт в сети интернет.
        /// </summary>
        public string Site { get; set; }
    }
}
