/*
 * Code-behind for a page whose load handler is empty, so loading the page does nothing extra.
 */
using System;

namespace TimeServices {
    public partial class _Default : System.Web.UI.Page {
        protected void Page_Load(object sender, EventArgs e) {
        }
    }
}
