[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(AspNetCoreGeneratedDocument.Views_Account_Dashboard_Settings), @"mvc.1.0.view", @"/Views/Account/Dashboard/Settings.cshtml")]
#pragma warning disable 1591

namespace AspNetCoreGeneratedDocument
{
    using System;
    using System.Threading.Tasks;
    using global::Microsoft.AspNetCore.Html;
    using global::Microsoft.AspNetCore.Mvc;
    using global::Microsoft.AspNetCore.Mvc.Rendering;
    using global::Microsoft.AspNetCore.Mvc.ViewFeatures;
    using global::Microsoft.AspNetCore.Mvc.Localization;

    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Account/Dashboard/Settings.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_Account_Dashboard_Settings : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("rel", new global::Microsoft.AspNetCore.Html.HtmlString("stylesheet"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_1 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("href", "~/css/settings.css", global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        #line hidden
        #pragma warning disable 0169
        private string __tagHelperStringValueBuffer;
        #pragma warning restore 0169
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                if (__backed__tagHelperScopeManager == null)
                {
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        private global::Microsoft.AspNetCore.Mvc.Razor.TagHelpers.UrlResolutionTagHelper __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper;
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.LinkTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_LinkTagHelper;
        #pragma warning disable 1998
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            ViewData["Title"] = "Settings";
            WriteLiteral("\n");
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("link", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.SelfClosing, "c3d1870bed2b1e18536ccb42149e0626fccd13786c41cfe16ae0c5d4a54fc6674132", async() => {
            }
            );
            __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.Razor.TagHelpers.UrlResolutionTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_LinkTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.LinkTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_LinkTagHelper);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            __Microsoft_AspNetCore_Mvc_TagHelpers_LinkTagHelper.Href = (string)__tagHelperAttribute_1.Value;
            __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_1);
            __Microsoft_AspNetCore_Mvc_TagHelpers_LinkTagHelper.AppendVersion = true;
            __tagHelperExecutionContext.AddTagHelperAttribute("asp-append-version", __Microsoft_AspNetCore_Mvc_TagHelpers_LinkTagHelper.AppendVersion, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            WriteLiteral("\n\n<div class=\"settings-container fade-in\">\n    <div class=\"settings-header text-center mb-4\">\n        <h1><i class=\"fas fa-cog\"></i></h1>\n        <h1 class=\"display-4\">Settings</h1>\n        <p>Update your account information and preferences.</p>\n    </div>\n\n    <!-- Navigation Buttons -->\n    <div id=\"navigationButtons\">\n        <button id=\"general-settings-btn\" \n                class=\"settings-btn\" \n                onclick=\"loadSettings(\'GeneralSettings\')\">\n            <i class=\"fas fa-sliders-h me-2\"></i>\n            General Settings\n        </button>\n        <button id=\"account-settings-btn\" \n                class=\"settings-btn\" \n                onclick=\"loadSettings(\'AccountSettings\')\">\n            <i class=\"fas fa-user-cog me-2\"></i>\n            Account Settings\n        </button>\n        <button id=\"privacy-settings-btn\" \n                class=\"settings-btn\" \n                onclick=\"loadSettings(\'PrivacySettings\')\">\n            <i class=\"fas fa-shield-alt me-2\"></i>\n            Privacy Settings\n        </button>\n        <button id=\"profile-settings-btn\" \n                class=\"settings-btn\" \n                onclick=\"loadSettings(\'ProfileSettings\')\">\n            <i class=\"fas fa-id-card me-2\"></i>\n            Profile Settings\n        </button>\n    </div>\n\n    <!-- Content Area -  -->\n    <div id=\"settings-content\">\n        \n    </div>\n</div>\n\n");
            DefineSection("Scripts", async() => {
                WriteLiteral("\n    <script type=\"text/javascript\">\n        document.addEventListener(\'DOMContentLoaded\', function() {\n            \n            \n            setButtonStyles();\n        });\n\n        function setButtonStyles() {\n            const buttonStyles = {\n                \'general-settings-btn\': \'rgb(89, 199, 226)\',\n                \'account-settings-btn\': \'rgb(255, 79, 152)\',\n                \'privacy-settings-btn\': \'rgb(154, 154, 240)\',\n                \'profile-settings-btn\': \'rgb(180, 150, 100)\'\n            };\n\n            Object.entries(buttonStyles).forEach(([buttonId, color]) => {\n                const button = document.getElementById(buttonId);\n                if (button) {\n                    button.style.backgroundColor = color;\n                    button.style.color = \'white\';\n                    button.style.border = \'none\';\n                }\n            });\n        }\n\n        function updateActiveButton(activeButton) {\n            $(\'#navigationButtons button\').each");
                WriteLiteral("(function() {\n                $(this).css(\'opacity\', \'.8\'); \n            });\n            $(activeButton).css(\'opacity\', \'1.0\'); \n        }\n\n        function loadSettings(page) {\n\n            var urlParams = new URLSearchParams(window.location.search);\n\n            // Default empty string for errorMessage\n            var errorMessage = \"\";\n\n            // Check if \'errorMessage\' exists in the query string\n            if (urlParams.has(\'errorMessage\')) {\n                errorMessage = urlParams.get(\'errorMessage\');\n            }\n\n            $.ajax({\n                url: \'");
#nullable restore
#line (58, 22) - (58, 49) 18 "/Views/Account/Dashboard/Settings.cshtml"
          Write(Url.Action("LoadSettings"));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"',
                type: 'GET',
                data: { settingsPage: page, errorMessage: errorMessage },
                cache: false,
                success: function (data) {
                    $('#settings-content').html(data);
                    $(window).trigger('resize');
                    
                    let pageName = page.toLowerCase().replace(""settings"", """");
                    updateActiveButton('#' + pageName + '-settings-btn');
                },
                error: function (jqXHR, textStatus, errorThrown) {
                    alert(""Error loading settings. Status: "" + textStatus + "", Error: "" + errorThrown);
                }
            });
        }

        // Initially load settings based on ViewBag.LoadPage
        $(document).ready(function() {
            var initialPage = '");
#nullable restore
#line (80, 31) - (80, 50) 18 "/Views/Account/Dashboard/Settings.cshtml"
Write(ViewBag.LoadPage);

#line default
#line hidden
#nullable disable
                WriteLiteral(@"';
            if (initialPage) {
                loadSettings(initialPage);
            } else {
                loadSettings('GeneralSettings');
            }
        });
    </script>
");
            }
            );
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; } = default!;
    }
}
#pragma warning restore 1591
