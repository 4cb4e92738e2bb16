/*
 * Request that carries only the action to perform.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace AtDataModel
{
    public class ExchangeRequest
    {
        public Actions Action { get; set; }
    }
}
