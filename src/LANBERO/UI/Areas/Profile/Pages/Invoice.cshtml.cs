/*
 * Serves an invoice page whose empty OnGet leaves InvoiceId, bound from the request, for the view.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace LANBERO.UI.Areas.Profile.Pages
{
    public class InvoiceModel : PageModel
    {
        /// <summary>
        /// SupportsGet lets InvoiceId bind on GET requests, not only on POST.
        /// </summary>
        [BindProperty(SupportsGet = true)]
        public Guid InvoiceId { get; set; }

        public void OnGet() {}
    }
}
