using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace DormBuddy.Controllers
{
    [Authorize]
    public class AccountController : Controller
    {
        public IActionResult Dashboard()
        {
            return View();
        }
    }
}
