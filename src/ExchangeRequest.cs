using System;
using System.ComponentModel.DataAnnotations;
using AtDataModel.Exchange;

namespace AtDataModel
{
    public class ExchangeRequest
    {
        /// <summary>
        /// Not required. If left unset it holds default(Actions).
        /// </summary>
        public Actions Action { get; set; }
    }
}
