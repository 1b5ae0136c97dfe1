namespace SybeNix.Main.UI.Main.LeftTree.TreeImages
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class TreeImageResources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TreeImageResources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((object.ReferenceEquals(resourceMan, null)))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SybeNix.Main.UI.Main.LeftTree.TreeImages.TreeImageResources", typeof(TreeImageResources).Assembly);
                    resourceMan = temp;
                }

                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
           
            set
            {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap MainTree_PlannedTestCase
        {
            get
            {
                object obj = ResourceManager.GetObject("MainTree_PlannedTestCase", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MainTree_PlannedTestCaseWithVariant
        {
            get
            {
                object obj = ResourceManager.GetObject("MainTree_PlannedTestCaseWithVariant", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MainTree_PlannedTestUnit
        {
            get
            {
                object obj = ResourceManager.GetObject("MainTree_PlannedTestUnit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MainTree_Project
        {
            get
            {
                object obj = ResourceManager.GetObject("MainTree_Project", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MainTree_TestCase
        {
            get
            {
                object obj = ResourceManager.GetObject("MainTree_TestCase", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MainTree_TestCaseWithVariant
        {
            get
            {
                object obj = ResourceManager.GetObject("MainTree_TestCaseWithVariant", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MainTree_TestContainer
        {
            get
            {
                object obj = ResourceManager.GetObject("MainTree_TestContainer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MainTree_TestContainerArchive
        {
            get
            {
                object obj = ResourceManager.GetObject("MainTree_TestContainerArchive", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MainTree_TestContainerInactive
        {
            get
            {
                object obj = ResourceManager.GetObject("MainTree_TestContainerInactive", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MainTree_TestContainerPackage
        {
            get
            {
                object obj = ResourceManager.GetObject("MainTree_TestContainerPackage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MainTree_TestEnvironment
        {
            get
            {
                object obj = ResourceManager.GetObject("MainTree_TestEnvironment", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MainTree_TestPlan
        {
            get
            {
                object obj = ResourceManager.GetObject("MainTree_TestPlan", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MainTree_TestPlanRoot
        {
            get
            {
                object obj = ResourceManager.GetObject("MainTree_TestPlanRoot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MainTree_TestRun
        {
            get
            {
                object obj = ResourceManager.GetObject("MainTree_TestRun", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MainTree_TestRunFinished
        {
            get
            {
                object obj = ResourceManager.GetObject("MainTree_TestRunFinished", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MainTree_TestRunRunning
        {
            get
            {
                object obj = ResourceManager.GetObject("MainTree_TestRunRunning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MainTree_TestRunUnstarted
        {
            get
            {
                object obj = ResourceManager.GetObject("MainTree_TestRunUnstarted", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MainTree_TestTemplate
        {
            get
            {
                object obj = ResourceManager.GetObject("MainTree_TestTemplate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MainTree_TestUnit
        {
            get
            {
                object obj = ResourceManager.GetObject("MainTree_TestUnit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MainTree_TestUnitRoot
        {
            get
            {
                object obj = ResourceManager.GetObject("MainTree_TestUnitRoot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MainTree_Variant
        {
            get
            {
                object obj = ResourceManager.GetObject("MainTree_Variant", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
