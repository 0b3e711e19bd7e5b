/*
 * Renders a user's profile page as HTML. The model is a UserProfile, and several ViewData entries
 * add the rest: friendship status, friend count and list, posts and replies, time zone, online
 * status and last login. ExecuteAsync first reads those ViewData entries into locals, then writes
 * the banner, avatar, name, friend controls, a friends grid and a tabbed area of posts, details
 * and friends, branching on whether the signed-in name equals the profile's user name and on the
 * friendship status string. Each form goes through one shared tag-helper execution context that is
 * opened and closed in strict pairs, so one form is finished before the next begins. The URL
 * helper, time-zone service and HTML helper are injected properties that must be set before
 * ExecuteAsync runs.
 */
[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(AspNetCoreGeneratedDocument.Views_Account_Dashboard_Profile), @"mvc.1.0.view", @"/Views/Account/Dashboard/Profile.cshtml")]
#pragma warning disable 1591

namespace AspNetCoreGeneratedDocument
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Threading.Tasks;
    using global::Microsoft.AspNetCore.Mvc;
    using global::Microsoft.AspNetCore.Mvc.Rendering;
    using global::Microsoft.AspNetCore.Mvc.ViewFeatures;
#nullable restore
#line 1 "D:\ixveria\DormBuddy\DormBuddy\Views\_ViewImports.cshtml"
using DormBuddy;

#line default
#line hidden
#nullable disable
#nullable restore
#line 2 "D:\ixveria\DormBuddy\DormBuddy\Views\_ViewImports.cshtml"
using DormBuddy.Controllers;

#line default
#line hidden
#nullable disable
#nullable restore
#line 3 "D:\ixveria\DormBuddy\DormBuddy\Views\_ViewImports.cshtml"
using DormBuddy.Models;

#line default
#line hidden
#nullable disable
#nullable restore
#line 4 "D:\ixveria\DormBuddy\DormBuddy\Views\_ViewImports.cshtml"
using DormBuddy.Data;

#line default
#line hidden
#nullable disable
    /// <summary>
    /// The metadata attribute registers the class under its view path so the view engine can look
    /// it up by that identifier, and CreateNewOnMetadataUpdate asks metadata-update tooling to
    /// build a new type rather than edit this one in place. Model is dereferenced directly
    /// everywhere (Model.Bio, Model.Verified), so the page needs a non-null model, while Model.User
    /// is always reached through null-conditional access.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Account/Dashboard/Profile.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_Account_Dashboard_Profile : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<DormBuddy.Models.UserProfile>
    {
        /// <summary>
        /// Shared by every form on the page: the value is copied into FormTagHelper.Method and also
        /// registered on the execution context, so each rendered form tag keeps method="post".
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("method", "post", global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        /// <summary>
        /// Used only by the create-post and reply forms; the pending-request forms carry an
        /// explicit action attribute and never set a controller.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_1 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("asp-controller", "imgur", global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        /// <summary>
        /// The action paired with the controller above, so a new post and a reply go to the same
        /// endpoint and differ only in their Reply_Id field.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_2 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("asp-action", "ProfilePostArea", global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        /// <summary>
        /// Points at the form element currently being built; every Begin call replaces it and every
        /// End call restores the enclosing context, which is why each Begin must be matched by
        /// exactly one End.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        /// <summary>
        /// One runner serves every form; it runs all tag helpers added to the context it is given,
        /// in the order they were added.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        /// <summary>
        /// Receives whatever is written between BeginWriteTagHelperAttribute and
        /// EndWriteTagHelperAttribute; since nothing is written between those calls on this page,
        /// it holds an empty capture each time.
        /// </summary>
        private string __tagHelperStringValueBuffer;
        /// <summary>
        /// Backing field for the lazily built scope manager; null until the first form is opened.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        /// <summary>
        /// Reassigned to a fresh FormTagHelper for every form, so only the most recent instance is
        /// held and nothing reads an earlier one after its End.
        /// </summary>
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper;
        /// <summary>
        /// Also replaced per form; this helper emits content that other helpers deferred to the end
        /// of the form, just before the closing tag.
        /// </summary>
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                // Built on first use only; a page whose branches open no form never creates one.
                if (__backed__tagHelperScopeManager == null)
                {
                    // The two delegates let the manager buffer a form's child content into its own
                    // writing scope instead of writing it straight to the response.
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        #pragma warning disable 1998
        /// <summary>
        /// Writes the page strictly in document order; every Write of an expression HTML-encodes
        /// its value, while WriteLiteral emits the markup text unchanged.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
WriteLiteral("\n");
#nullable restore
#line 1 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
  
    // Stores the page title in ViewData, which is shared with any layout that renders this page.
    ViewData["Title"] = "Profile";
    // A missing or null status becomes an empty string, which matches none of the friend-button
    // branches: no buttons appear, while the bio, status and friends list still show because they
    // only exclude the two blocked values.
    var friendshipStatus = ViewData["FriendshipStatus"]?.ToString() ?? "";
    // The `as int?` cast yields null for a missing key and for any boxed type other than int, such
    // as a long; both fall back to 0, which selects the "Currently no friends!" message.
    var friendCount = ViewData["FriendCount"] as int? ?? 0;
    // A missing friends list becomes an empty list, so both friend loops run zero times instead of
    // throwing.
    var friends = ViewData["Friends"] as List<DormBuddy.Models.UserProfile> ?? new List<DormBuddy.Models.UserProfile>();
    // Top-level posts; the reply section of each card is filled from the separate reply list
    // below.
    var posts = ViewData["Posts"] as List<DormBuddy.Models.Profile_PostsModel> ?? new List<DormBuddy.Models.Profile_PostsModel>();
	// Replies for all posts arrive in one flat list and are matched to their post later by
	// Reply_Id.
	var posts_reply = ViewData["Posts_Reply"] as List<DormBuddy.Models.Profile_PostsModel> ?? new List<DormBuddy.Models.Profile_PostsModel>();
	// Time zone id passed to TimeZoneService for every post and reply timestamp, defaulting to
	// "UTC" when ViewData has no string under that key.
	var CurrentTimeZone = ViewData["CurrentTimeZone"] as string ?? "UTC";

#line default
#line hidden
#nullable disable
WriteLiteral("\n<div class=\"profile-top-wrapper\">   \n\n    <!-- Banner Section -->\n    <div class=\"banner-section\">\n        <img");
// The final argument is the number of value parts (one here); the banner URL is then written as an
// encoded attribute value.
BeginWriteAttribute("src", " src=\"", 811, "\"", 838, 1);
#nullable restore
#line 20 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
WriteAttributeValue("", 817, Model.BannerImageUrl, 817, 21, false);

#line default
#line hidden
#nullable disable
EndWriteAttribute();
WriteLiteral(" alt=\"Banner Image\" class=\"banner-image\"/>\n        \n    </div>\n\n    <!-- Return to Dashboard Button -->\n    <div class=\"mb-4\">\n        <a href=\"/Account/Dashboard\" class=\"btn btn-primary\">\n            <i class=\"fa fa-chevron-left\"></i> Return to Dashboard\n        </a>\n    </div>\n\n");
#nullable restore
#line 31 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
     // Owner test: plain case-sensitive string equality between the signed-in user's name and the
     // profile's user name. The same test later hides the friend buttons and opens the tab area to
     // the owner.
     if (User?.Identity?.Name == Model.User?.UserName)
    {

#line default
#line hidden
#nullable disable
// The Configuration link is relative, so it resolves against the directory of the current page URL
// rather than the site root.
WriteLiteral("        <div class=\"text-right mb-4\">\n            <a class=\"btn btn-primary\" href=\"Settings?page=ProfileSettings\" style=\"height:38px;\">\n                <i class=\"fas fa-cog\"></i> Configuration\n            </a>\n            <a class=\"btn btn-primary\"");
// An attribute with zero value parts, so the anchor ends up with an empty href.
BeginWriteAttribute("href", " href=\"", 1429, "\"", 1436, 0);
EndWriteAttribute();
// At zero opacity and 30px high, the second anchor takes up space in the row without being
// visible.
WriteLiteral(" style=\"height:30px; opacity:0;\"></a>\n        </div>\n");
#nullable restore
#line 41 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
    }

#line default
#line hidden
#nullable disable
// The avatar sits in its own bordered container inside the top wrapper, after the owner-only
// controls.
WriteLiteral("\n    <!-- Profile Image Section -->\n    <div class=\"profile-image-container text-center\">\n        <div class=\"profile-image-border\">\n            <img");
BeginWriteAttribute("src", " src=\"", 1645, "\"", 1673, 1);
#nullable restore
#line 46 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
// Avatar URL written as an encoded attribute value, the same way as the banner.
WriteAttributeValue("", 1651, Model.ProfileImageUrl, 1651, 22, false);

#line default
#line hidden
#nullable disable
EndWriteAttribute();
// The large top padding on the container makes room for the banner and avatar drawn above it.
WriteLiteral(" alt=\"Profile Image\" class=\"profile-image\">\n        </div>\n    </div>\n\n</div>\n\n<!-- Profile Information Section -->\n<div class=\"container\" style=\"padding-top:300px;\">\n    <div class=\"row\">\n        <!-- Left Column: Basic Profile Information -->\n        <div class=\"col-md-4 profile-info\">\n            <h3>");
#nullable restore
#line 59 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
           // First and last name come from the linked user record; if Model.User is null both
           // writes produce nothing, leaving only the separating space inside the heading.
           Write(Model.User?.FirstName);

#line default
#line hidden
#nullable disable
WriteLiteral(" ");
#nullable restore
#line 59 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                               Write(Model.User?.LastName);

#line default
#line hidden
#nullable disable
WriteLiteral("\n");
#nullable restore
#line 60 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                // The badge shows only when Verified compares equal to true; any other value draws
                // nothing.
                if (Model.Verified == true)
                {

#line default
#line hidden
#nullable disable
// The badge is a fixed remote image sized to 65 by 65 pixels, placed inside the name heading.
WriteLiteral("                    <img src=\"https://i.imgur.com/rtkll8v.png\" style=\"width:65px; height: 65px;\" />\n");
#nullable restore
#line 62 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                }

#line default
#line hidden
#nullable disable
WriteLiteral("            </h3>\n            <p class=\"text-muted\">");
// The at sign is written as a literal of its own; the encoded user name follows, so a user "sam"
// is shown as @sam.
WriteLiteral("@");
#nullable restore
#line 63 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                             Write(Model.User?.UserName);

#line default
#line hidden
#nullable disable
WriteLiteral("</p>\n");
#nullable restore
#line 64 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
            // Status badge and bio are hidden whenever the status is either of the two block
            // values, for the owner as well as for visitors.
            if (friendshipStatus != "blocked" && friendshipStatus != "blocked_me")
            {
                

#line default
#line hidden
#nullable disable
WriteLiteral("                <p>\n                    <span");
// The class attribute has two parts: the fixed "status-box" and a computed class separated by a
// space.
BeginWriteAttribute("class", " class=\"", 2392, "\"", 2494, 2);
WriteAttributeValue("", 2400, "status-box", 2400, 10, true);
#nullable restore
#line 66 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
// Case-sensitive match: "Online" gives class="status-box online", while "online", "Away" or a
// missing entry all give "status-box offline" and so the red style.
WriteAttributeValue(" ", 2410, ViewData["profile_online_status"]?.ToString() == "Online" ? "online" : "offline", 2411, 83, false);

#line default
#line hidden
#nullable disable
EndWriteAttribute();
WriteLiteral(">\n                        ");
#nullable restore
#line 67 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                   // Writes the status text itself, HTML-encoded; a missing entry writes nothing,
                   // leaving an empty red badge.
                   Write(ViewData["profile_online_status"]);

#line default
#line hidden
#nullable disable
WriteLiteral("\n                    </span>\n                </p>\n                <h5>Bio</h5>\n                <p>");
#nullable restore
#line 70 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
               // The bio is HTML-encoded, so markup typed into it shows as text.
               Write(Model.Bio);

#line default
#line hidden
#nullable disable
WriteLiteral("</p>\n");
#nullable restore
#line 71 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
            }

#line default
#line hidden
#nullable disable
WriteLiteral("\n");
#nullable restore
#line 72 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
             // Friend action buttons and the navigation script are written only when the viewer is
             // not the profile's user.
             if (User?.Identity?.Name != Model.User?.UserName)
            {

#line default
#line hidden
#nullable disable
WriteLiteral("            <!-- Add/Remove/Block/Unblock buttons go here -->\n            <div style=\"display: flex; justify-content: left; gap: 15px; padding-left:5%;\">\n                \n                <!-- check for pending -->\n\n");
#nullable restore
#line 79 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                    // At most one branch runs. "blocked" gives Unblock only; "friends" gives
                    // Unfriend and Block; "not friends" gives Add and Block; "pending_accept"
                    // gives Accept and Deny forms; "pending_other" gives a Remove Req. form and
                    // Block; "blocked_me" or an empty status match nothing, so the flex row stays
                    // empty.
                    if (friendshipStatus == "blocked")
                    {

#line default
#line hidden
#nullable disable
WriteLiteral("                    <button class=\"btn btn-success\"\n                        data-url=\"");
#nullable restore
#line 81 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                             // Url.Action builds the target with the profile's user name as a
                             // route value; the button keeps it in data-url, and a click leads to
                             // a GET navigation through navigateToFriendAction.
                             Write(Url.Action("UnblockUser", "imgur", new { username = Model.User?.UserName }));

#line default
#line hidden
#nullable disable
WriteLiteral("\"\n                        onclick=\"navigateToFriendAction(this)\">\n                        Unblock\n                    </button>\n");
#nullable restore
#line 85 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                    }
                    else if (friendshipStatus == "friends")
                    {

#line default
#line hidden
#nullable disable
WriteLiteral("                    <button class=\"btn btn-success\"\n                        data-url=\"");
#nullable restore
#line 88 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                             // Unfriend uses the same data-url pattern, naming the profile's user
                             // as the username route value.
                             Write(Url.Action("RemoveFriend", "imgur", new { username = Model.User?.UserName }));

#line default
#line hidden
#nullable disable
WriteLiteral("\"\n                        onclick=\"navigateToFriendAction(this)\">\n                        Unfriend\n                    </button>\n                   <button class=\"btn btn-success\"\n                        data-url=\"");
#nullable restore
#line 92 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                             // Block is offered next to Unfriend, with the same route value.
                             Write(Url.Action("BlockUser", "imgur", new { username = Model.User?.UserName }));

#line default
#line hidden
#nullable disable
WriteLiteral("\"\n                        onclick=\"navigateToFriendAction(this)\">\n                        Block\n                    </button>\n");
#nullable restore
#line 96 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                    }
                    else if (friendshipStatus == "not friends")
                    {

#line default
#line hidden
#nullable disable
WriteLiteral("                    <button class=\"btn btn-success\"\n                        data-url=\"");
#nullable restore
#line 99 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                             // Add creates a friend request for the profile's user, again as a GET
                             // link held in data-url.
                             Write(Url.Action("AddFriend", "imgur", new { username = Model.User?.UserName }));

#line default
#line hidden
#nullable disable
WriteLiteral("\"\n                        onclick=\"navigateToFriendAction(this)\">\n                        Add\n                    </button>\n                    <button class=\"btn btn-success\"\n                        data-url=\"");
#nullable restore
#line 103 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                             // Block is offered beside Add as well, so a stranger can be blocked
                             // without a request first.
                             Write(Url.Action("BlockUser", "imgur", new { username = Model.User?.UserName }));

#line default
#line hidden
#nullable disable
WriteLiteral("\"\n                        onclick=\"navigateToFriendAction(this)\">\n                        Block\n                    </button>\n");
#nullable restore
#line 107 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                    }
                    else if (friendshipStatus == "pending_accept")
                    {

#line default
#line hidden
#nullable disable
// Unlike the link buttons above, accepting or denying a request submits a POST form.
WriteLiteral("                    ");
            // Begin opens a form scope; the lambda is the form's child content and runs only when
            // the tag helpers leave the content unmodified.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "6104e65abbcf205f7fde004d1330c4bd3ddc9846e87087ff50c3783e43fc81bd15058", async() => {
                WriteLiteral("\n                        <button type=\"submit\" class=\"btn btn-success\">Accept</button>\n                    ");
            }
            );
            // Each form gets a fresh FormTagHelper and RenderAtEndOfFormTagHelper, added in this
            // order so the runner processes the form helper first.
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
#nullable restore
#line 109 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
// The action attribute is built from one value part, set explicitly rather than through the
// controller and action properties.
BeginAddHtmlAttributeValues(__tagHelperExecutionContext, "action", 1, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
#nullable restore
#line 109 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
// The sender is the profile's user name and the decision is "accept"; Deny and Remove Req. differ
// only in the decision value.
AddHtmlAttributeValue("", 4703, Url.Action("AcceptOrDenyPending", "imgur", new { sender = Model.User?.UserName, decision = "accept", controller = "Profile" }), 4703, 121, false);

#line default
#line hidden
#nullable disable
            // Closes the action attribute so the tag helpers see it when they run.
            EndAddHtmlAttributeValues(__tagHelperExecutionContext);
            BeginWriteTagHelperAttribute();
            __tagHelperStringValueBuffer = EndWriteTagHelperAttribute();
            __tagHelperExecutionContext.AddHtmlAttribute(",", Html.Raw(__tagHelperStringValueBuffer), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.Minimized);
            // Only Method is set on this form; its target comes entirely from the action attribute
            // built above.
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper.Method = (string)__tagHelperAttribute_0.Value;
            __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_0);
            // Runs both tag helpers on the open context before any output is written.
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            // When no helper replaced the content, SetOutputContentAsync runs the lambda above to
            // produce the submit button markup.
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            // Writes the finished form element, with attributes and child content, to the page.
            Write(__tagHelperExecutionContext.Output);
            // End closes this form's scope and restores the enclosing context; leaving it out
            // would nest every later form inside this one.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            WriteLiteral("\n                    ");
            // Deny form, built the same way as Accept and written right after it.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "6104e65abbcf205f7fde004d1330c4bd3ddc9846e87087ff50c3783e43fc81bd17536", async() => {
                WriteLiteral("\n                        <button type=\"submit\" class=\"btn btn-success\">Deny</button>\n                    ");
            }
            );
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
#nullable restore
#line 113 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
BeginAddHtmlAttributeValues(__tagHelperExecutionContext, "action", 1, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
#nullable restore
#line 113 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
// Same route values as Accept, with the decision set to "deny".
AddHtmlAttributeValue("", 4990, Url.Action("AcceptOrDenyPending", "imgur", new { sender = Model.User?.UserName, decision = "deny", controller = "Profile" }), 4990, 119, false);

#line default
#line hidden
#nullable disable
            EndAddHtmlAttributeValues(__tagHelperExecutionContext);
            BeginWriteTagHelperAttribute();
            __tagHelperStringValueBuffer = EndWriteTagHelperAttribute();
            __tagHelperExecutionContext.AddHtmlAttribute(",", Html.Raw(__tagHelperStringValueBuffer), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.Minimized);
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper.Method = (string)__tagHelperAttribute_0.Value;
            __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_0);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            WriteLiteral("\n");
#nullable restore
#line 116 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                    }
                    else if (friendshipStatus == "pending_other")
                    {

#line default
#line hidden
#nullable disable
WriteLiteral("                    ");
            // The Remove Req. form appears when the status says a request is pending in the other
            // direction.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "6104e65abbcf205f7fde004d1330c4bd3ddc9846e87087ff50c3783e43fc81bd20273", async() => {
                WriteLiteral("\n                        <button type=\"submit\" class=\"btn btn-success\">Remove Req.</button>\n                    ");
            }
            );
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
#nullable restore
#line 118 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
BeginAddHtmlAttributeValues(__tagHelperExecutionContext, "action", 1, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
#nullable restore
#line 118 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
// The decision value "cancel" marks this form as withdrawing a pending request.
AddHtmlAttributeValue("", 5330, Url.Action("AcceptOrDenyPending", "imgur", new { sender = Model.User?.UserName, decision = "cancel", controller = "Profile" }), 5330, 121, false);

#line default
#line hidden
#nullable disable
            EndAddHtmlAttributeValues(__tagHelperExecutionContext);
            BeginWriteTagHelperAttribute();
            __tagHelperStringValueBuffer = EndWriteTagHelperAttribute();
            __tagHelperExecutionContext.AddHtmlAttribute(",", Html.Raw(__tagHelperStringValueBuffer), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.Minimized);
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper.Method = (string)__tagHelperAttribute_0.Value;
            __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_0);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            // A Block link follows the cancel form, so a pending request can be withdrawn or the
            // user blocked.
            WriteLiteral("\n                    <button class=\"btn btn-success\"\n                        data-url=\"");
#nullable restore
#line 120 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                             Write(Url.Action("BlockUser", "imgur", new { username = Model.User?.UserName }));

#line default
#line hidden
#nullable disable
WriteLiteral("\"\n                        onclick=\"navigateToFriendAction(this)\">\n                        Block\n                    </button>\n");
#nullable restore
#line 123 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                    }
                

#line default
#line hidden
#nullable disable
// navigateToFriendAction reads data-url and sets window.location.href, which sends a GET request;
// a button without data-url logs an error and stays put. The script sits outside every branch of
// the chain, so it is written once for any visitor's view.
WriteLiteral(@"
                <script>
                    function navigateToFriendAction(button) {
                        const url = button.getAttribute('data-url');

                        // Perform navigation or AJAX
                        if (url) {
                            // Option 1: Redirect to the URL
                            window.location.href = url;
                        } else {
                            console.error('No URL provided.');
                        }
                    }
                </script>

                
            </div>
");
#nullable restore
#line 146 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
            }

#line default
#line hidden
#nullable disable
WriteLiteral("\n");
#nullable restore
#line 148 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
            // The friends section uses the same block test as the bio, so it is hidden when either
            // side has blocked the other.
            if (friendshipStatus != "blocked" && friendshipStatus != "blocked_me")
            {

#line default
#line hidden
#nullable disable
WriteLiteral("            <!-- Friends Section -->\n            <div class=\"friends-section mt-4\">\n                <h4>Friends (");
#nullable restore
#line 151 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                         // The heading writes the raw ViewData value rather than the local count,
                         // so a missing entry shows "Friends ()" while the local fallback of 0
                         // selects the empty message.
                         Write(ViewData["FriendCount"]);

#line default
#line hidden
#nullable disable
WriteLiteral(") </h4>\n                <div class=\"friends-list\" style=\"background-color: lightgray; width: 100%; height: 250px; border-radius: 10px; display: flex; flex-wrap: wrap; overflow-y: auto; padding: 10px;\">\n");
#nullable restore
#line 153 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                    // The message-or-cards choice uses the count, not the list: a count of 3 with
                    // an empty list draws neither cards nor the message, and a count of 0 with a
                    // filled list shows only the message.
                    if (friendCount < 1)
                    {

#line default
#line hidden
#nullable disable
WriteLiteral("                        <span style=\"text-align: center;\">Currently no friends!</span>\n");
#nullable restore
#line 155 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                    }
                    else
                    {
                        // Cards are drawn in list order; each card is a third of the grid's width
                        // and height, and the grid scrolls vertically when there are more.
                        foreach (var friend in friends)
                        {

#line default
#line hidden
#nullable disable
WriteLiteral("                            <div class=\"friend-card\" data-username=\"");
#nullable restore
#line 158 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                                                                // data-username is read by the delegated click
                                                                // handler in the Scripts section to open that
                                                                // friend's profile.
                                                                Write(friend.User?.UserName);

#line default
#line hidden
#nullable disable
WriteLiteral(@""" 
                                style=""background-color: white; cursor:pointer; border: 1px solid #ccc; border-radius: 20px; width: 33%; height: 33%; display: flex; justify-content: center; align-items: center; font-size: 14px; position: relative;"">
                                <img");
BeginWriteAttribute("src", " src=\"", 7526, "\"", 7555, 1);
#nullable restore
#line 160 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
// The friend's avatar fills the card behind the name label.
WriteAttributeValue("", 7532, friend.ProfileImageUrl, 7532, 23, false);

#line default
#line hidden
#nullable disable
EndWriteAttribute();
WriteLiteral(@" 
                                    style=""width: 100%; height: 100%; z-index: 1; position: absolute; border-radius: 20px;"" />
                                <p style=""z-index: 2; position: relative; background-color: rgba(255, 255, 255, 0.7); padding: 2px 5px; border-radius: 5px; bottom:-40px;"">");
#nullable restore
#line 162 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                                                                                                              // The name label sits above the image because of its
                                                                                                              // higher z-index.
                                                                                                              Write(friend.User?.UserName);

#line default
#line hidden
#nullable disable
WriteLiteral("</p>\n                            </div>\n");
#nullable restore
#line 164 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                        }
                    }

#line default
#line hidden
#nullable disable
// The View All Friends button has no link of its own; the Scripts section handles its click and
// switches to the Friends tab.
WriteLiteral("                </div>\n\n                <div class=\"view-friends-button\" style=\"margin-top: 10px; text-align: center; width: 100%;\">\n                    <button class=\"btn btn-primary ViewAllFriends\">View All Friends</button>\n                </div>\n\n            </div>\n");
#nullable restore
#line 172 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
            }

#line default
#line hidden
#nullable disable
WriteLiteral("        </div>\n\n        <!-- Right Column: Tabs Section -->\n        <div class=\"col-md-8\">\n\n");
#nullable restore
#line 177 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
             // && binds tighter than ||, so the tabs show when (the profile is public and neither
             // block value applies) or the viewer is the owner. Example: a private profile viewed
             // by its owner shows the tabs; the same profile viewed by a friend falls through to
             // the "not visible" message.
             if (Model.ProfileVisibleToPublic == true && friendshipStatus != "blocked" && friendshipStatus != "blocked_me" || User?.Identity?.Name == Model.User?.UserName)
            {

#line default
#line hidden
#nullable disable
// Each tab button's data-bs-target points at the id of one pane below (#posts, #about, #friends),
// and the Posts pane starts active.
WriteLiteral("            <ul class=\"nav nav-tabs\" id=\"profileTabs\" role=\"tablist\">\n                <li class=\"nav-item\">\n                    <button class=\"nav-link active\" id=\"posts-tab\" data-bs-toggle=\"tab\" data-bs-target=\"#posts\" type=\"button\" role=\"tab\" aria-controls=\"posts\" aria-selected=\"true\">\n                        <i class=\"fas fa-pencil-alt\"></i> Posts\n                    </button>\n                </li>\n                <li class=\"nav-item\">\n                    <button class=\"nav-link\" id=\"about-tab\" data-bs-toggle=\"tab\" data-bs-target=\"#about\" type=\"button\" role=\"tab\" aria-controls=\"about\" aria-selected=\"false\">\n                        <i class=\"fas fa-info-circle\"></i> About\n                    </button>\n                </li>\n                <li class=\"nav-item\">\n                    <button class=\"nav-link\" id=\"friends-tab\" data-bs-toggle=\"tab\" data-bs-target=\"#friends\" type=\"button\" role=\"tab\" aria-controls=\"friends\" aria-selected=\"false\">\n                        <i class=\"fas fa-user-friends\"></i> View Friends\n                    </button>\n                </li>\n            </ul>\n            <div class=\"tab-content mt-3\" id=\"profileTabsContent\">\n                <!-- Posts Tab -->\n                <div class=\"tab-pane fade show active\" id=\"posts\" role=\"tabpanel\" aria-labelledby=\"posts-tab\">\n                    <!-- Create Post Section -->\n                    <div class=\"mb-3\">\n                        ");
            // Create-post form, aimed at the controller and action held in the shared static
            // attributes.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "6104e65abbcf205f7fde004d1330c4bd3ddc9846e87087ff50c3783e43fc81bd30256", async() => {
                // Reply_Id "-1" marks a top-level post, and targetUsername sends the profile's
                // user name along with the message.
                WriteLiteral(@"
                            <textarea name=""message"" class=""form-control"" id=""createPostTextarea"" rows=""3"" placeholder=""What's on your mind?""></textarea>
                            <input type=""hidden"" name=""Reply_Id"" value=""-1"" />
                            <input type=""hidden"" name=""targetUsername""");
                BeginWriteAttribute("value", " value=\"", 10367, "\"", 10396, 1);
#nullable restore
#line 218 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
// The profile's user name is encoded into the hidden field's value.
WriteAttributeValue("", 10375, Model.User?.UserName, 10375, 21, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(@" />
                            <div class=""text-end mt-2"">
                                <button type=""submit"" class=""btn btn-primary"">
                                    <i class=""fas fa-paper-plane""></i> Post
                                </button>
                            </div>
                        ");
            }
            );
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
            // Controller, action and method come from the three shared static attributes; each is
            // set on the helper and also registered on the context.
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper.Controller = (string)__tagHelperAttribute_1.Value;
            __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_1);
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper.Action = (string)__tagHelperAttribute_2.Value;
            __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_2);
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper.Method = (string)__tagHelperAttribute_0.Value;
            __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_0);
            // The same run, content and End sequence as the pending forms follows.
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            WriteLiteral("\n                    </div>\n\n                    <!-- Posts Section -->\n                    <div id=\"postsSection\">\n");
#nullable restore
#line 235 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                         // One card per post in the posts list, each holding a reply button, a
                         // hidden reply form and that post's replies.
                         foreach (var post in posts)
                        {

#line default
#line hidden
#nullable disable
WriteLiteral("                            <div class=\"card mb-3\"");
// Two value parts build the card id, so a post with Id 42 gets id="post-42".
BeginWriteAttribute("id", " id=\"", 10965, "\"", 10983, 2);
WriteAttributeValue("", 10970, "post-", 10970, 5, true);
#nullable restore
#line 236 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
WriteAttributeValue("", 10975, post.Id, 10975, 8, false);

#line default
#line hidden
#nullable disable
EndWriteAttribute();
WriteLiteral(">\n                                <div class=\"card-body\">\n                                    <h6 class=\"card-title\">");
#nullable restore
#line 238 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                                                      Write(post.User?.UserName);

#line default
#line hidden
#nullable disable
WriteLiteral("</h6>\n                                    <p class=\"card-text\">");
#nullable restore
#line 239 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                                                    // The message is HTML-encoded, so markup typed into
                                                    // a post shows as text.
                                                    Write(post.Message);

#line default
#line hidden
#nullable disable
WriteLiteral("</p>\n                                    <small class=\"text-muted\">Posted ");
#nullable restore
#line 240 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                                                           // CreatedAt goes through the injected service with
                                                           // the page's time zone and is formatted with "g",
                                                           // short date plus short time in the current culture.
                                                           Write(TimeZoneService.getCurrentTimeFromUTC(post.CreatedAt, CurrentTimeZone).ToString("g"));

#line default
#line hidden
#nullable disable
WriteLiteral("</small>\n\n                                    <!-- Reply Button -->\n                                    <div class=\"d-flex justify-content-start mt-2\">\n                                        <button class=\"btn btn-outline-primary btn-sm reply-btn\" data-post-id=\"");
#nullable restore
#line 243 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                                                                                                         // data-post-id ties this button to the reply box
                                                                                                         // whose id the toggle script builds from the same
                                                                                                         // value.
                                                                                                         Write(post.Id);

#line default
#line hidden
#nullable disable
WriteLiteral("\">\n                                            <i class=\"fas fa-reply\"></i> Reply\n                                        </button>\n                                    </div>\n\n                                    <!-- Reply Textbox (hidden initially) -->\n                                    <div class=\"reply-box mt-2\"");
// The id "reply-box-{Id}" must match the selector the toggle script builds; the box starts hidden
// through its inline style.
BeginWriteAttribute("id", " id=\"", 11937, "\"", 11960, 2);
WriteAttributeValue("", 11942, "reply-box-", 11942, 10, true);
#nullable restore
#line 248 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
WriteAttributeValue("", 11952, post.Id, 11952, 8, false);

#line default
#line hidden
#nullable disable
EndWriteAttribute();
WriteLiteral(" style=\"display: none;\">\n                                        ");
            // A separate reply form inside every post card, sent to the same endpoint as the
            // create-post form.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "6104e65abbcf205f7fde004d1330c4bd3ddc9846e87087ff50c3783e43fc81bd36557", async() => {
                WriteLiteral(@"
                                            <textarea name=""message"" class=""form-control"" rows=""2"" placeholder=""Write your reply here...""></textarea>
                                            <input type=""hidden"" name=""Reply_Id""");
                BeginWriteAttribute("value", " value=\"", 12329, "\"", 12345, 1);
#nullable restore
#line 251 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
// Reply_Id carries the parent post's Id, for example 42, and replies are later matched back to
// their post by this value.
WriteAttributeValue("", 12337, post.Id, 12337, 8, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(@" />
                                            <input type=""hidden"" name=""targetUsername""");
                BeginWriteAttribute("value", " value=\"", 12436, "\"", 12465, 1);
#nullable restore
#line 252 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
// targetUsername is again the profile's user name, the same as in the create-post form.
WriteAttributeValue("", 12444, Model.User?.UserName, 12444, 21, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(@" />
                                            <div class=""text-end mt-2"">
                                                <button type=""submit"" class=""btn btn-primary btn-sm"">
                                                    <i class=""fas fa-paper-plane""></i> Submit
                                                </button>
                                            </div>
                                        ");
            }
            );
            // The same helper set-up as the create-post form, so a reply reaches the same
            // controller and action.
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper.Controller = (string)__tagHelperAttribute_1.Value;
            __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_1);
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper.Action = (string)__tagHelperAttribute_2.Value;
            __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_2);
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper.Method = (string)__tagHelperAttribute_0.Value;
            __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_0);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            WriteLiteral("\n                                    </div>\n\n                                    <!-- Replies Section -->\n                                    <div class=\"replies mt-3\"");
// The replies container for post 42 gets id="replies-for-42".
BeginWriteAttribute("id", " id=\"", 13061, "\"", 13086, 2);
WriteAttributeValue("", 13066, "replies-for-", 13066, 12, true);
#nullable restore
#line 277 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
WriteAttributeValue("", 13078, post.Id, 13078, 8, false);

#line default
#line hidden
#nullable disable
EndWriteAttribute();
WriteLiteral(">\n");
#nullable restore
#line 278 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                                         // Every post scans the whole reply list, so 20 posts and
                                         // 100 replies mean 2,000 comparisons; replies appear in
                                         // list order.
                                         foreach (var reply in posts_reply)
                                        {
                                            // A reply is shown only under the post whose Id equals
                                            // its Reply_Id; a reply matching no post in the list
                                            // is never shown.
                                            if(reply.Reply_Id == post.Id)
                                            {

#line default
#line hidden
#nullable disable
WriteLiteral("                                                <div class=\"card mb-2 ms-3\">\n                                                    <div class=\"card-body\">\n                                                        <h6 class=\"card-title\">");
#nullable restore
#line 282 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                                                                          Write(reply.User?.UserName);

#line default
#line hidden
#nullable disable
WriteLiteral("</h6>\n                                                        <p class=\"card-text\">");
#nullable restore
#line 283 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                                                                        Write(reply.Message);

#line default
#line hidden
#nullable disable
WriteLiteral("</p>\n                                                        <small class=\"text-muted\">Replied ");
#nullable restore
#line 284 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                                                                               // Reply times use the same conversion and "g" format
                                                                               // as post times.
                                                                               Write(TimeZoneService.getCurrentTimeFromUTC(reply.CreatedAt, CurrentTimeZone).ToString("g"));

#line default
#line hidden
#nullable disable
WriteLiteral("</small>\n                                                    </div>\n                                                </div>\n");
#nullable restore
#line 287 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                                            }
                                        }

#line default
#line hidden
#nullable disable
WriteLiteral("                                    </div>\n                                </div>\n                            </div>\n");
#nullable restore
#line 291 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                        }

#line default
#line hidden
#nullable disable
// The toggle script is written inline here, not in the Scripts section; because $ is called as
// soon as the script is parsed, jQuery must already be loaded earlier in the page. Clicking a
// reply button flips the display of the matching reply-box element.
WriteLiteral("                    </div>\n\n                </div>\n\n            <script>\n                $(document).ready(function () {\n                    // Toggle reply box visibility on button click\n                    $(\'.reply-btn\').on(\'click\', function () {\n                        const postId = $(this).data(\'post-id\');\n                        $(`#reply-box-${postId}`).toggle(); // Show or hide the reply box\n                    });\n                });\n            </script>\n\n                <!-- About Tab -->\n                <div class=\"tab-pane fade\" id=\"about\" role=\"tabpanel\" aria-labelledby=\"about-tab\">\n                    <div class=\"table-responsive\">\n                        <table class=\"table table-bordered\">\n                            <thead class=\"thead-light\">\n                                <tr>\n                                    <th colspan=\"2\" class=\"text-center\">Personal Information</th>\n                                </tr>\n                            </thead>\n                            <tbody>\n     ");
                    WriteLiteral(@"                           <tr>
                                    <th>Email</th>
                                    <td>");
#nullable restore
#line 336 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                                   // The email is shown to anyone who can see the tabs.
                                   Write(Model.User?.Email);

#line default
#line hidden
#nullable disable
                    WriteLiteral(@"</td>
                                </tr>
                                <tr>
                                <th>Date of Birth</th>
                                    <td>");
#nullable restore
#line 339 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                                   // A date of birth of 5 March 2001 prints as 2001-03-05; a null
                                   // value prints "Not Provided".
                                   Write(Model.DateOfBirth.HasValue ? Model.DateOfBirth.Value.ToString("yyyy-MM-dd") : "Not Provided");

#line default
#line hidden
#nullable disable
                    WriteLiteral(@"</td>
                                </tr>

                                <tr>
                                    <th>Preferred Language</th>
                                    <td>");
#nullable restore
#line 343 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                                   Write(Model.Preferred_Language);

#line default
#line hidden
#nullable disable
                    WriteLiteral(@"</td>
                                </tr>
                                <tr>
                                    <th>Profile Visibility</th>
                                    <td>");
#nullable restore
#line 346 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                                   // The visibility flag is printed as "Public" or "Private".
                                   Write(Model.ProfileVisibleToPublic ? "Public" : "Private");

#line default
#line hidden
#nullable disable
                    WriteLiteral(@"</td>
                                </tr>
                                <tr>
                                    <th>Biography</th>
                                    <td>");
#nullable restore
#line 349 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                                   Write(Model.Bio);

#line default
#line hidden
#nullable disable
                    WriteLiteral(@"</td>
                                </tr>
                            </tbody>
                            <thead class=""thead-light"">
                                <tr>
                                    <th colspan=""2"" class=""text-center"">Professional Information</th>
                                </tr>
                            </thead>
                            <tbody>
                                <tr>
                                    <th>Job Title</th>
                                    <td>");
#nullable restore
#line 360 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                                   // The job title, company and school fields are written
                                   // HTML-encoded; an empty value leaves an empty cell.
                                   Write(Model.JobTitle);

#line default
#line hidden
#nullable disable
                    WriteLiteral(@"</td>
                                </tr>
                                <tr>
                                    <th>Company Name</th>
                                    <td>");
#nullable restore
#line 363 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                                   Write(Model.CompanyName);

#line default
#line hidden
#nullable disable
                    WriteLiteral(@"</td>
                                </tr>
                                <tr>
                                    <th>School Name</th>
                                    <td>");
#nullable restore
#line 366 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                                   Write(Model.SchoolName);

#line default
#line hidden
#nullable disable
                    WriteLiteral(@"</td>
                                </tr>
                            </tbody>
                            <thead class=""thead-light"">
                                <tr>
                                    <th colspan=""2"" class=""text-center"">Social Links</th>
                                </tr>
                            </thead>
                            <tbody>
                                <tr>
                                    <th>Facebook</th>
                                    <td>");
#nullable restore
#line 377 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                                   // A null, empty or whitespace URL prints "Not Provided";
                                   // otherwise the URL is HTML-encoded and used for both href and
                                   // link text, and Html.Raw keeps the anchor markup from being
                                   // encoded a second time. For example "a&b" becomes "a&amp;b" in
                                   // both places.
                                   Write(string.IsNullOrWhiteSpace(Model.FacebookUrl) ? "Not Provided" : Html.Raw($"<a href=\"{System.Text.Encodings.Web.HtmlEncoder.Default.Encode(Model.FacebookUrl)}\" target=\"_blank\">{System.Text.Encodings.Web.HtmlEncoder.Default.Encode(Model.FacebookUrl)}</a>"));

#line default
#line hidden
#nullable disable
                    WriteLiteral(@"</td>
                                </tr>
                                <tr>
                                    <th>Twitter</th>
                                    <td>");
#nullable restore
#line 380 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                                   // Twitter link, handled the same way as Facebook.
                                   Write(string.IsNullOrWhiteSpace(Model.TwitterUrl) ? "Not Provided" : Html.Raw($"<a href=\"{System.Text.Encodings.Web.HtmlEncoder.Default.Encode(Model.TwitterUrl)}\" target=\"_blank\">{System.Text.Encodings.Web.HtmlEncoder.Default.Encode(Model.TwitterUrl)}</a>"));

#line default
#line hidden
#nullable disable
                    WriteLiteral(@"</td>
                                </tr>
                                <tr>
                                    <th>LinkedIn</th>
                                    <td>");
#nullable restore
#line 383 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                                   // LinkedIn link, handled the same way as Facebook.
                                   Write(string.IsNullOrWhiteSpace(Model.LinkedInUrl) ? "Not Provided" : Html.Raw($"<a href=\"{System.Text.Encodings.Web.HtmlEncoder.Default.Encode(Model.LinkedInUrl)}\" target=\"_blank\">{System.Text.Encodings.Web.HtmlEncoder.Default.Encode(Model.LinkedInUrl)}</a>"));

#line default
#line hidden
#nullable disable
                    WriteLiteral(@"</td>
                                </tr>
                                <tr>
                                    <th>Instagram</th>
                                    <td>");
#nullable restore
#line 386 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                                   // Instagram link, handled the same way as Facebook.
                                   Write(string.IsNullOrWhiteSpace(Model.InstagramUrl) ? "Not Provided" : Html.Raw($"<a href=\"{System.Text.Encodings.Web.HtmlEncoder.Default.Encode(Model.InstagramUrl)}\" target=\"_blank\">{System.Text.Encodings.Web.HtmlEncoder.Default.Encode(Model.InstagramUrl)}</a>"));

#line default
#line hidden
#nullable disable
                    WriteLiteral(@"</td>
                                </tr>
                            </tbody>
                            <thead class=""thead-light"">
                                <tr>
                                    <th colspan=""2"" class=""text-center"">Account Details</th>
                                </tr>
                            </thead>
                            <tbody>
                                <tr>
                                    <th>Last Login</th>
                                    <td>");
#nullable restore
#line 397 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                                   // The last-login value arrives already converted in ViewData
                                   // and is written as-is; a missing entry leaves the cell empty.
                                   Write(ViewData["AdjustedLastLogin"]);

#line default
#line hidden
#nullable disable
                    WriteLiteral(@"</td>
                                </tr>
                                <tr>
                                    <th>Account Status</th>
                                    <td>");
#nullable restore
#line 400 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                                   // The account status cell writes the Verified value as text
                                   // rather than a label.
                                   Write(Model.Verified);

#line default
#line hidden
#nullable disable
                    WriteLiteral(@"</td>
                                </tr>
                            </tbody>
                        </table>
                    </div>
                </div>

                <div class=""tab-pane fade"" id=""friends"" role=""tabpanel"" aria-labelledby=""friends-tab"">
                    <div class=""friend-container"" style=""display: flex; flex-wrap: wrap; gap: 10px; padding: 10px;"">
");
#nullable restore
#line 408 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                        // The Friends tab walks the whole list whatever the friend count, and
                        // null-conditional access means a null entry gives a card with no name or
                        // image.
                        foreach (var friend in friends)
                        {

#line default
#line hidden
#nullable disable
                    WriteLiteral("                            <div class=\"friend-card\" data-username=\"");
#nullable restore
#line 410 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                                                                // Cards here carry the same data-username, so the
                                                                // same delegated handler opens the friend's profile.
                                                                Write(friend?.User?.UserName);

#line default
#line hidden
#nullable disable
                    WriteLiteral(@""" 
                                style=""background-color: white; cursor: pointer; border: 1px solid #ccc; border-radius: 20px; width: 150px; height: 150px; display: flex; justify-content: center; align-items: center; font-size: 14px; position: relative;"">
                                <img");
                    BeginWriteAttribute("src", " src=\"", 20393, "\"", 20423, 1);
#nullable restore
#line 412 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
// Fixed 150-pixel cards here, unlike the percentage-sized cards in the left column.
WriteAttributeValue("", 20399, friend?.ProfileImageUrl, 20399, 24, false);

#line default
#line hidden
#nullable disable
                    EndWriteAttribute();
                    WriteLiteral(@" 
                                    style=""width: 100%; height: 100%; z-index: 1; position: absolute; border-radius: 20px;"" />
                                <p style=""z-index: 2; position: relative; background-color: rgba(255, 255, 255, 0.7); padding: 2px 5px; border-radius: 5px; bottom:-65px;"">");
#nullable restore
#line 414 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                                                                                                              Write(friend?.User?.UserName);

#line default
#line hidden
#nullable disable
                    WriteLiteral("</p>\n                            </div>\n");
#nullable restore
#line 416 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
                        }

#line default
#line hidden
#nullable disable
                    WriteLiteral("                    </div>\n                </div>\n\n\n            </div>\n");
#nullable restore
#line 422 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
            }
            else if (friendshipStatus != "blocked" && friendshipStatus != "blocked_me")
            {

#line default
#line hidden
#nullable disable
            // Reached when the profile is not public, the viewer is not the owner and no block
            // applies.
            WriteLiteral("                    <h2 style=\"margin: 120px 0px 0px 50px;\">Profile is set to not be visible to the public!</h2>\n");
#nullable restore
#line 426 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
            }
            else
            {

#line default
#line hidden
#nullable disable
            // Reached when either side has blocked the other and the viewer is not the owner.
            WriteLiteral("                    <h2 style=\"margin: 120px 0px 0px 50px;\">Your are not allowed to view this page!</h2>\n");
#nullable restore
#line 430 "D:\ixveria\DormBuddy\DormBuddy\Views\Account\Dashboard\Profile.cshtml"
            }

#line default
#line hidden
#nullable disable
            WriteLiteral("\n            \n        </div>\n\n\n        <!-- #ENDOFTABS -->\n    </div>\n</div>\n\n");
            // DefineSection registers this block under the name Scripts rather than writing it
            // here; it appears only where a layout renders that section.
            DefineSection("Scripts", async() => {
                // Handlers are delegated from document, so one binding covers friend cards in both
                // the left column and the Friends tab. A card click goes to the relative
                // "profile?username=" URL with the name passed through encodeURIComponent; View
                // All Friends selects the button targeting #friends and shows that tab. The
                // section also loads the Bootstrap bundle.
                WriteLiteral(@"
    <script>
    $(document).ready(function () {
        // Use event delegation to handle clicks on dynamically generated elements
        $(document).on(""click"", "".friend-card"", function () {
            let uname = $(this).data(""username"");
            window.location.href = ""profile?username="" + encodeURIComponent(uname);
        });

        $(document).on(""click"", "".ViewAllFriends"", function() {
            $('button[data-bs-target=""#friends""]').tab('show');
        });
    });
    </script>

    <script src=""https://cdn.jsdelivr.net/npm/bootstrap@5.3.0/dist/js/bootstrap.bundle.min.js""></script>
");
            }
            );
            // Styles the status badge: green when the computed class is "online", red when it is
            // "offline".
            WriteLiteral(@"

<style>
    .status-box {
        display: inline-block;
        padding: 5px 10px;
        border-radius: 5px;
        font-weight: bold;
        color: white;
        text-align: center;
    }

    .status-box.online {
        background-color: green;
    }

    .status-box.offline {
        background-color: red;
    }
</style>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Supplies the UTC-to-local conversion used for post and reply times; set when the page is
        /// activated, before ExecuteAsync runs.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public DormBuddy.Models.TimeZoneService TimeZoneService { get; private set; } = null!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; } = null!;
        /// <summary>
        /// Builds the friend-action URLs and the action attributes of the pending-request forms.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; } = null!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; } = null!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; } = null!;
        /// <summary>
        /// Supplies Html.Raw for the tag-helper attribute capture and the social links.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<DormBuddy.Models.UserProfile> Html { get; private set; } = null!;
    }
}
#pragma warning restore 1591
