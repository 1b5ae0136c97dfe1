/*
 * Describes one hit of the all-objects search by ID and TableName, and derives a display name and
 * path from the database object they identify. Path and Name are worked out on first read, or both
 * at once through Calculate. Either way the object is loaded only once through factorDBObject and
 * then reused. When the project's UseTestVariants setting is off, a test case variant or planned
 * test case variant shows its parent's title and path instead of its own.
 */
using SybeNix.Main.AppHost;
using SybeNix.Runtime.Code.BusinessLogic;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
using SybeNix.Runtime.Code.BusinessLogic.Path;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;

namespace SybeNix.Main.Search.ForAll
{
    class SearchForAllResultItem
    {
        /// <summary>
        /// Records that loading was attempted, so a null load result is kept as well and never
        /// retried.
        /// </summary>
        private bool _hasFactoredObject;
        private DBObjectBase _factoredObject;

        private string _path;

        public string Path 
        { 
            get
            {
                // An empty string marks a value already worked out; only null starts a new
                // calculation.
                if (_path == null) 
                {
                    calculatePath();    
                }

                return _path; 
            } 
        }

        private string      _imageKey;
        private string      _name;

        public string Name
        {
            get
            {
                if (_name == null)
                {
                    calculateName();
                }

                return _name; 
            }
        }

        public string UserReadableType { get; set; }
        
        public int    ID    { get; set; }
        public string TableName { get; set; }
        public string ImageKey 
        {
            get
            {
                if (!string.IsNullOrEmpty(_imageKey))
                {
                    return _imageKey;
                }
                
                // Hits without an image key, or with an empty one, use the "element" image.
                return "element";
            }
            set
            {
                _imageKey = value;
            }
        }

        /// <summary>
        /// Objects that do not implement IVisualPathProvider get an empty path.
        /// </summary>
        void calculatePath()
        {
            var os = factorDBObject();
            var os2 = os as IVisualPathProvider;

            if (os2 == null)
            {
                _path = string.Empty;
                return;
            }


            if (os2 is PlannedTestCaseVariant || 
                os2 is TestCaseVariant)
            {
                // With variants hidden, the variant is shown as its parent in the hierarchy. The
                // cast needs the parent to implement IVisualPathProvider, and a missing parent
                // yields an empty path.
                if (MainHost.Current.CurrentProject.Settings.UseTestVariants == false)
                {
                    var toi = (IHierarchy)os2;

                    var parentTestcase = (IVisualPathProvider)toi.ParentHierarchyItem;

                    _path = parentTestcase == null ? string.Empty : parentTestcase.FullVisualParentPath;
                    return;
                }
            }

            _path = os2.FullVisualParentPath;
        }
        void calculateName()
        {
            var os = factorDBObject();
            var os2 = os as ITitle;

            if (os2 == null)
            {
                _name = string.Empty;
                return;
            }

            // Mirrors calculatePath: with variants hidden, the parent's title is used, and the
            // parent must implement ITitle.
            if (os2 is PlannedTestCaseVariant ||
                os2 is TestCaseVariant)
            {
                if (MainHost.Current.CurrentProject.Settings.UseTestVariants == false)
                {
                    var toi = (IHierarchy)os2;

                    var parentTestcase = (ITitle)toi.ParentHierarchyItem;

                    _name = parentTestcase == null ? string.Empty : parentTestcase.Title;
                    return;
                }
            }

            _name = os2.Title;
        }

        /// <summary>
        /// ID and TableName must be set before the first call, because the loaded object is never
        /// reloaded afterwards.
        /// </summary>
        DBObjectBase factorDBObject()
        {
            if (_hasFactoredObject == false)
            {
                _hasFactoredObject = true;
                _factoredObject = MainHost.Current.CurrentProject.LoadDynamicDBObject(ID, TableName);
            }
            
            return _factoredObject;
        }

        /// <summary>
        /// Recomputes both values even if they are already cached; both calls share the one loaded
        /// object.
        /// </summary>
        public void Calculate()
        {
            calculatePath();
            calculateName();
        }
    }
}
