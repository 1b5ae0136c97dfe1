/*
 * Creates test cases from Tfs work items and later refreshes those test cases from the same items.
 * Import makes one test case per work item under a parent test unit. For each one, doImport
 * applies every association: it reads a work item field, or expands macro or literal text, and
 * writes the value to a test case property, to the primary variant or to a named attribute. The
 * import settings are stored as XML in the Tfs.ImportInformation attribute. SynchronizeTestCases
 * reads that XML and the Tfs.WorkItemID attribute back and runs doImport again on each test case
 * it finds.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Common.IO;
using Ralvenor.VoyagerLibrary.Tools;
using SybeNix.PlugInConnector.Specific.Tfs;
using SybeNix.Main.AppHost;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.ThreadPooling;

namespace SybeNix.Main.TestUnitsAndCases.ExportImport.Tfs
{
	using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

	/// <summary>
	/// Import settings that are saved with each imported test case and read back for
	/// synchronisation; the XML that ToXml writes is the layout that FromXml expects.
	/// </summary>
	public class TestCaseTfsImportInformationBase {
		public string TfsProjectName { get; set; }

		public string TestCaseNamePrefix { get; set; }
		public string TestCaseNameSuffix { get; set; }

		public TfsImportAssociationInformationCollection Associations { get; set; }

		/// <summary>
		/// Synchronisation skips a test case whose stored settings have no project name or a null
		/// or empty association list.
		/// </summary>
		public bool IsValid=>!string.IsNullOrEmpty(TfsProjectName)
		                     && this.Associations!=null && this.Associations.Count>0;

		/// <summary>
		/// Wraps the settings in an importInfo root element, which is the element name
		/// FromXml(string) looks for under the document node.
		/// </summary>
		public string ToXml() {
			var doc=XmlHelper.CreateDocument();
			var root=doc.CreateElement("importInfo");
			doc.AppendChild(root);
			ToXml(root);
			return doc.OuterXml;
		}

		internal void ToXml(System.Xml.XmlElement parentNode) {
			var doc=parentNode.OwnerDocument;
			if(doc!=null) {
				var attribute=doc.CreateAttribute("testCaseNamePrefix");
				parentNode.Attributes.Append(attribute);
				attribute.Value=this.TestCaseNamePrefix;

				attribute=doc.CreateAttribute("testCaseNameSuffix");
				parentNode.Attributes.Append(attribute);
				attribute.Value=this.TestCaseNameSuffix;

				attribute=doc.CreateAttribute("tfsProjectName");
				parentNode.Attributes.Append(attribute);
				attribute.Value=this.TfsProjectName;
			}

			// Associations are written as info elements directly under this element, with no infos
			// wrapper; the collection's FromXml falls back to this layout.
			if(this.Associations!=null) {
				this.Associations.ToXml(parentNode);
			}
		}

		public void FromXml(string xml) {
			this.Clear();
			if(!String.IsNullOrEmpty(xml)) {
				var doc=XmlHelper.CreateDocument();
				// With the resolver cleared, LoadXml does not fetch external DTDs or entities that
				// the stored text refers to.
				doc.XmlResolver=null;
				doc.LoadXml(xml);
				FromXml(doc);
			}
		}

		public void FromXml(System.Xml.XmlNode parentNode) {
			// Clear runs first, so each ReadAttribute below is passed null as its fallback
			// argument.
			this.Clear();
			var importInfo=parentNode.SelectSingleNode("importInfo");
			if(importInfo!=null) {
				if(importInfo.Attributes!=null) {
					String strVal;
					XmlHelper.ReadAttribute(out strVal,importInfo.Attributes["testCaseNamePrefix"],TestCaseNamePrefix);
					TestCaseNamePrefix=strVal;
					XmlHelper.ReadAttribute(out strVal,importInfo.Attributes["testCaseNameSuffix"],TestCaseNameSuffix);
					TestCaseNameSuffix=strVal;
					XmlHelper.ReadAttribute(out strVal,importInfo.Attributes["tfsProjectName"],TfsProjectName);
					TfsProjectName=strVal;
				}
				// A new collection replaces any existing one. When no importInfo element exists,
				// Associations stays as Clear left it (empty or null), so IsValid is false.
				Associations=new TfsImportAssociationInformationCollection();
				Associations.FromXml(importInfo);
			}
		}

		public virtual void Clear() {
			TestCaseNamePrefix=null;
			TestCaseNameSuffix=null;
			// The association list is emptied in place rather than set to null, so any other
			// holder of the same collection also sees it empty.
			if(Associations!=null) {
				Associations.Clear();
			}
			TfsProjectName=null;
		}
	}

	/// <summary>
	/// Creates test cases, test units and attribute styles through the project given to the
	/// constructor; the project name macro and synchronisation read the host's current project.
	/// </summary>
	public class TestCaseTfsImportController {
		private readonly Project _project;

		public TestCaseTfsImportController(Project project) {
			_project=project;
		}

		/// <summary>
		/// Names offered as macro sources: the host's file path macros, followed by the four
		/// importer macros that doImport replaces itself.
		/// </summary>
		public static List<String> GetSourceMacroNames() {
			var result=new List<String>();
			result.AddRange(SybeNix.Main.AppHost.MainHost.Current.FilePathMacroNames);
			result.Add("TfsImporter.RunningRowIndex");
			result.Add("TfsImporter.RunningColumnIndex");
			result.Add("TfsImporter.SybeNixProjectName");
			result.Add("TfsImporter.TfsProjectName");
			return result;
		}

		/// <summary>
		/// Two of the attribute names that the mandatory associations write.
		/// </summary>
		public static IEnumerable<String> GetDestinationAttributeNames() {
			var result=new List<String>();
			result.Add("Tfs.WorkItemID");
			result.Add("Tfs.SybeNixProjectName");
			return result;
		}

		public TfsImportResultInformation Import(Cancelable cancelable,TestCaseTfsImportInformation importInformation) {
			var result=new TfsImportResultInformation();
			// A null or empty parent unit is replaced by a new test unit whose title and
			// description carry the current local time in the short "g" format; it is stored
			// before any test case refers to it.
			if(DBObjectBase.IsNullOrEmpty(importInformation.ParentTestUnit)) {
				importInformation.ParentTestUnit=_project.TestUnitManager.CreateNewTestUnit();
				importInformation.ParentTestUnit.Title=String.Format(Properties.Resources.SR_TestCaseTfsImporter_Import_ImportedFromTfs,DateTime.Now.ToString("g"));
				importInformation.ParentTestUnit.Description=String.Format(Properties.Resources.SR_TestCaseTfsImporter_Import_CasedFromTfsAt,DateTime.Now.ToString("g"));
				importInformation.ParentTestUnit.OrderPosition=TestUnit.GetOrderPositionForNewItem(typeof(TestUnit));
				importInformation.ParentTestUnit.Store();
			}
			// Appends to the caller's own list, so Associations must not be null. The mandatory
			// mappings run after the user's and are included in the XML that the
			// Tfs.ImportInformation macro serialises.
			importInformation.Associations.AddRange(getMandatoryAssociations());
			var project=SybeNix.Main.AppHost.MainHost.Current.CurrentProject;
			var rowIndex=0;
			foreach(var item in importInformation.WorkItems) {
				// Cancellation is checked before each work item, so test cases stored for earlier
				// items remain.
				CancelHelper.CheckThrowCancel(cancelable,null);
				var testCase=_project.TestCaseManager.CreateNewTestCase();
				testCase.OrderPosition=TestCase.GetOrderPositionForNewItem(testCase.GetType());
				testCase.TestUnit=importInformation.ParentTestUnit;
				// Default variants are created before doImport reads testCase.PrimaryVariant for
				// the prerequisites, steps and expected results mappings.
				SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases.TestCaseController.CreateDefaultVariants(testCase,importInformation.ParentTestUnit.EffectiveDefaultTestVariantPreset);
				TestCaseVariant primaryVariant;
				bool needStorePrimaryVariant;
				// ImportedDataCount grows by one per association processed, including those whose
				// value came out null. rowIndex is the zero-based position used for the running
				// row macro.
				result.ImportedDataCount+=doImport(project,importInformation,rowIndex,item,testCase,out primaryVariant,out needStorePrimaryVariant);
				testCase.Store();
				// The variant is stored only when a mapping changed one of its descriptions.
				if(needStorePrimaryVariant) {
					primaryVariant.Store();
				}
				result.ImportedWorkItemCount++;
				rowIndex++;
			}
			return result;
		}

		/// <summary>
		/// Applies every association in list order to one work item and returns how many were
		/// processed. Attribute destinations are stored at once; all other destinations are only
		/// set in memory, so callers must store testCase, and also primaryVariant when
		/// needStorePrimaryVariant is true.
		/// </summary>
		private int doImport(
			 Project project
			,TestCaseTfsImportInformationBase importInformation
			,int rowIndex
			,ITfsWorkItem workItem
			,TestCase testCase
			,out TestCaseVariant primaryVariant
			,out bool needStorePrimaryVariant) {
			var result=0;
			primaryVariant=testCase.PrimaryVariant;
			needStorePrimaryVariant=false;
			var columnindex=0;
			foreach(var association in importInformation.Associations) {
				String value;
				if(association.SourceFieldType==TfsImportSourceFieldType.Macro
				   ||association.SourceFieldType==TfsImportSourceFieldType.Text) {
					// A macro source names the macro without its $( ) wrapper, while a text source
					// is literal text that may contain macros. For example, text
					// Case-$(TfsImporter.RunningColumnIndex) at column 2 becomes Case-2, and macro
					// TfsImporter.RunningRowIndex on the fourth work item becomes 3.
					value=association.SourceFieldType==TfsImportSourceFieldType.Macro ? String.Format("$({0})",association.SourceFieldName) : association.SourceFieldName;
					value=value.Replace("$(TfsImporter.RunningRowIndex)",rowIndex.ToString(CultureInfo.InvariantCulture));
					value=value.Replace("$(TfsImporter.RunningColumnIndex)",columnindex.ToString(CultureInfo.InvariantCulture));
					value=value.Replace("$(TfsImporter.SybeNixProjectName)",project.Name);
					value=value.Replace("$(TfsImporter.TfsProjectName)",importInformation.TfsProjectName);
					// The settings are serialised only when the macro is present, since ToXml
					// builds a new XML document on every call.
					if(value.Contains("$(TfsImporter.ImportInformation)")) {
						value=value.Replace("$(TfsImporter.ImportInformation)",importInformation.ToXml());
					}
					// The host expands the remaining placeholders, such as the file path macros,
					// after the importer's own macros have been replaced.
					value=SybeNix.Main.AppHost.MainHost.Current.ExpandPlaceHolders(value);
				} else if(association.SourceFieldType==TfsImportSourceFieldType.Field) {
					var field=workItem.GetFieldByName(association.SourceFieldName);
					// A field missing from the work item yields null, and that null is still
					// written to the destination.
					value=field==null ? null : ConvertHelper.ToString(field.Value);
				} else {
					throw new Exception();
				}
				// Trimming and then HTML line break conversion apply only to non-null values.
				if(value!=null) {
					if(association.WantTrim) {
						value=value.Trim();
					}
					if(association.WantConvertLineBreaksToHtml) {
						value=HtmlHelper.FormatMultiLine(value);
					}
				}
				if(association.DestinationFieldType==TfsImportDestinationFieldType.Attribute) {
					// StoreIfEmpty is called on the test case before each attribute is looked up
					// and stored on it.
					testCase.StoreIfEmpty();
					var destinationAttribute=checkCreateAttribute(testCase,association.DestinationAttributeName,association.DestinationAttributeStyleFieldType);
					// The returned attribute always takes this association's name and value, so
					// running the import again overwrites it.
					destinationAttribute.Entail=false;
					destinationAttribute.Name=association.DestinationAttributeName;
					destinationAttribute.Value=value;
					destinationAttribute.Store();
				} else {
					switch(association.DestinationFieldType) {
						case TfsImportDestinationFieldType.TestCaseName:
							testCase.Title=value;
							break;
						case TfsImportDestinationFieldType.TestCaseEstimatedDuration:
							testCase.EstimatedDuration=ConvertHelper.ToTimeSpan(value);
							break;
						case TfsImportDestinationFieldType.TestCasePrerequisites:
							// Variant descriptions only flag the variant for storing; the caller
							// stores it after the test case.
							primaryVariant.PrerequisitesDescription=value;
							needStorePrimaryVariant=true;
							break;
						case TfsImportDestinationFieldType.TestCaseTestSteps:
							primaryVariant.TestStepsDescription=value;
							needStorePrimaryVariant=true;
							break;
						case TfsImportDestinationFieldType.TestCaseExpectedResults:
							primaryVariant.ExpectedResultsDescription=value;
							needStorePrimaryVariant=true;
							break;
						case TfsImportDestinationFieldType.TestCaseDescription:
							testCase.Description=value;
							break;
						// An unhandled destination type throws here, possibly after earlier
						// associations in the list have already stored their attributes.
						default:
							throw new ArgumentOutOfRangeException();
					}
				}
				// Both counters advance for every association, so the column index is the
				// zero-based position in the list, mandatory mappings included.
				result++;
				columnindex++;
			}
			// Prefix and suffix wrap whatever title the associations left; a null part counts as
			// empty. For example, prefix TFS-, title Login and no suffix give TFS-Login.
			if(!String.IsNullOrEmpty(importInformation.TestCaseNamePrefix)
			   ||!String.IsNullOrEmpty(importInformation.TestCaseNameSuffix)) {
				testCase.Title=
					String.Format("{0}{1}{2}"
						,importInformation.TestCaseNamePrefix??String.Empty
						,testCase.Title
						,importInformation.TestCaseNameSuffix??String.Empty
					);
			}
			return result;
		}

		/// <summary>
		/// Fetches the named attribute through GetAttribute, paired with a style field of the
		/// requested type, and sets its UI category to the imported category text.
		/// </summary>
		private SybeNix.Runtime.Code.BusinessLogic.Attributes.Attribute checkCreateAttribute(IAttributeAware aaw,String attributeName,AttributeStyleFieldType attributeStyleFieldType) {
			var styleField=checkCreateAttributeStyleField(attributeStyleFieldType);
			var result=aaw.GetAttribute(attributeName,styleField);
			result.UICategoryName=Properties.Resources.SR_TestCaseTfsImporter_checkCreateAttribute_TfsImported;
			return result;
		}

		/// <summary>
		/// Reuses the first style field of the requested type found across all attribute styles.
		/// Only when there is none does it find or create the style named by the imported category
		/// resource, then create and store a new field of that type on it, named from the enum
		/// description.
		/// </summary>
		private AttributeStyleField checkCreateAttributeStyleField(AttributeStyleFieldType attributeStyleFieldType) {
			foreach(var attributeStyle in _project.AttributeManager.GetAllAttributeStyles()) {
				foreach(var field in _project.AttributeManager.GetAttributeStyleFields(attributeStyle).Where(field => field.FieldType==attributeStyleFieldType)) {
					return field;
				}
			}
			var style=_project.AttributeManager.GetAttributeStyleByName(Properties.Resources.SR_TestCaseTfsImporter_checkCreateAttribute_TfsImported);
			if(DBObjectBase.IsNullOrEmpty(style)) {
				style=_project.AttributeManager.CreateNewAttributeStyle();
				style.Name=Properties.Resources.SR_TestCaseTfsImporter_checkCreateAttribute_TfsImported;
				style.Store();
			}
			var result=_project.AttributeManager.CreateNewAttributeStyleField();
			result.AttributeStyle=style;
			result.FieldType=attributeStyleFieldType;
			result.Name=String.Format(Properties.Resources.SR_TestCaseTfsImporter_checkCreateAttribute_TfsImported2
				,StringHelper.GetEnumDescription(attributeStyleFieldType,true));
			result.Store();
			return result;
		}

		/// <summary>
		/// Default mappings for a new import: the work item ID and project name go to hidden
		/// attributes, the Title field to the test case name and the Description field to the test
		/// steps.
		/// </summary>
		public static IEnumerable<TfsImportAssociationInformation> GetStandardAssociations() {
			var result=new TfsImportAssociationInformationCollection();
			result.Add(new TfsImportAssociationInformation() {
				SourceFieldName="ID",
				SourceFieldType=TfsImportSourceFieldType.Field,
				DestinationFieldType=TfsImportDestinationFieldType.Attribute,
				DestinationAttributeStyleFieldType=AttributeStyleFieldType.Hidden,
				DestinationAttributeName="Tfs.WorkItemID"
			});
			result.Add(new TfsImportAssociationInformation() {
				SourceFieldName="Title",
				SourceFieldType=TfsImportSourceFieldType.Field,
				DestinationFieldType=TfsImportDestinationFieldType.TestCaseName,
				DestinationAttributeStyleFieldType=AttributeStyleFieldType.Hidden,
			});
			result.Add(new TfsImportAssociationInformation() {
				SourceFieldName="TfsImporter.SybeNixProjectName",
				SourceFieldType=TfsImportSourceFieldType.Macro,
				DestinationFieldType=TfsImportDestinationFieldType.Attribute,
				DestinationAttributeStyleFieldType=AttributeStyleFieldType.Hidden,
				DestinationAttributeName="Tfs.SybeNixProjectName",
			});
			result.Add(new TfsImportAssociationInformation() {
				SourceFieldName="Description",
				SourceFieldType=TfsImportSourceFieldType.Field,
				DestinationFieldType=TfsImportDestinationFieldType.TestCaseTestSteps,
			});
			return result;
		}

		/// <summary>
		/// Mappings that Import always appends: ID, project name, the serialised settings in a
		/// large hidden attribute, and the Assigned To field. Used together with
		/// GetStandardAssociations, the ID and project name mappings appear twice and run twice.
		/// </summary>
		private static IEnumerable<TfsImportAssociationInformation> getMandatoryAssociations() {
			var result=new TfsImportAssociationInformationCollection();
			result.Add(new TfsImportAssociationInformation() {
				SourceFieldName="ID",
				SourceFieldType=TfsImportSourceFieldType.Field,
				DestinationFieldType=TfsImportDestinationFieldType.Attribute,
				DestinationAttributeStyleFieldType=AttributeStyleFieldType.Hidden,
				DestinationAttributeName="Tfs.WorkItemID"
			});
			result.Add(new TfsImportAssociationInformation() {
				SourceFieldName="TfsImporter.SybeNixProjectName",
				SourceFieldType=TfsImportSourceFieldType.Macro,
				DestinationFieldType=TfsImportDestinationFieldType.Attribute,
				DestinationAttributeStyleFieldType=AttributeStyleFieldType.Hidden,
				DestinationAttributeName="Tfs.SybeNixProjectName",
			});
			result.Add(new TfsImportAssociationInformation() {
				SourceFieldName="TfsImporter.ImportInformation",
				SourceFieldType=TfsImportSourceFieldType.Macro,
				DestinationFieldType=TfsImportDestinationFieldType.Attribute,
				DestinationAttributeStyleFieldType=AttributeStyleFieldType.HiddenLarge,
				DestinationAttributeName="Tfs.ImportInformation",
			});
			result.Add(new TfsImportAssociationInformation() {
				SourceFieldName="Assigned To",
				SourceFieldType=TfsImportSourceFieldType.Field,
				DestinationFieldType=TfsImportDestinationFieldType.Attribute,
				DestinationAttributeStyleFieldType=AttributeStyleFieldType.Hidden,
				DestinationAttributeName="Tfs.AssignedTo",
			});
			return result;
		}

		/// <summary>
		/// Returns 0 without doing anything when no connector exists or it is not configured for
		/// the current project. A TestCase element is refreshed on its own; any other element is
		/// cast to TestUnit, and every test case below it that carries a Tfs.WorkItemID attribute
		/// is refreshed.
		/// </summary>
		public int SynchronizeTestCases(Cancelable cancelable,SybeNix.Runtime.Code.BusinessObjects.Base.DBObjectBase parentElement) {
			var tfsConnect=SybeNix.Main.AppHost.MainHost.Current.PlugInManager.GetTfsConnect();
			var project=SybeNix.Main.AppHost.MainHost.Current.CurrentProject;
			if(tfsConnect==null 
			   ||!tfsConnect.IsConfigured(project)) {
				return 0;
			}
			TestCaseCollection testCases;
			var singleTestCase=parentElement as TestCase;
			if(singleTestCase==null) {
				// An element that is neither a TestCase nor a TestUnit throws InvalidCastException
				// here.
				var parentTestUnit=(TestUnit)parentElement;
				testCases=project.TestCaseManager.GetTestCasesDeepFlatWithAttributeName(
					 parentTestUnit
					,"Tfs.WorkItemID"
				);
			} else {
				testCases=new TestCaseCollection(new[] {singleTestCase},true);
			}
			return doSynchronizeTestCases(tfsConnect,project,cancelable,testCases);
		}

		private int doSynchronizeTestCases(
			 ITfsConnect tfsConnect
			,Project project
			,Cancelable cancelable
			,IEnumerable<TestCase> testCases
		) {
			// Counts only the test cases whose refresh returned true; cancellation is checked
			// before each one.
			var result=0;
			foreach(var testCase in testCases) {
				CancelHelper.CheckThrowCancel(cancelable,testCase);
				if(doSynchronizeTestCase(tfsConnect,project,testCase)){
					++result;
				}
			}
			return result;
		}

		private bool doSynchronizeTestCase(
			 ITfsConnect tfsConnect
			,Project project
			,TestCase testCase
		) {
			// Returns false when there is no positive work item ID, no stored settings, invalid
			// settings, or when the project or the work item can no longer be found.
			var workItemID=ConvertHelper.ToInt32(project.AttributeManager.GetCumulatedAttributeValue(testCase,"Tfs.WorkItemID"));
			if(workItemID>0) {
				var importInfo=project.AttributeManager.GetCumulatedAttributeValue(testCase,"Tfs.ImportInformation");
				if(System.String.IsNullOrEmpty(importInfo)) {
					return false;
				}else {
					var importInformation=new TestCaseTfsImportInformationBase();
					importInformation.FromXml(importInfo);
					if(importInformation.IsValid) {
						var tfsProject=tfsConnect.GetProject(importInformation.TfsProjectName);
						if(tfsProject==null) {
							return false;
						}
						var workItem=tfsConnect.GetWorkItemByID(tfsProject,workItemID);
						if(workItem==null) {
							return false;
						}
						bool needStorePrimaryVariant;
						TestCaseVariant primaryVariant;
						// The row index is always 0 here, so the running row macro expands to 0.
						// The stored associations already include the mandatory ones, so none are
						// appended again.
						doImport(project,importInformation,0,workItem,testCase,out primaryVariant,out needStorePrimaryVariant);
						testCase.Store();
						if(needStorePrimaryVariant) {
							primaryVariant.Store();
						}
						return true;
					}else {
						return false;
					}
				}
			}else {
				return false;
			}
		}
	}
}
