/*
 * Turns bug-tracker issues into test cases of one project, and later refreshes those test cases
 * from the tracker. Import picks a parent test unit for each issue and creates a test case. It
 * fills that test case through the list of associations, and when quick associations are present
 * it folds issues that share group-field values into quick rows of that one test case. Every
 * association value passes through getRawValue, which resolves a macro, literal text or issue
 * field and then applies the trim, encode, URL and line-break options. Synchronization reads the
 * stored issue ID and the serialized import information back from attributes, fetches the issue
 * again and re-runs the same association logic.
 */
using BugTrackerApi.Common.Objects;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Common.IO;
using ZetaLongPaths;
using SybeNix.Main.AppHost;
using SybeNix.Runtime.Code.BusinessLogic.Attachments;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.BugTrackerRuntime.BusinessObjects.Settings.PropertyGridProvider;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Main.Attachments;
using SybeNix.Runtime.Code.Helper;
using SybeNix.Runtime.Code.ThreadPooling;
using Attribute = SybeNix.Runtime.Code.BusinessLogic.Attributes.Attribute;

namespace SybeNix.Main.TestUnitsAndCases.ExportImport.BugTracker
{
	using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

	/// <summary>
	/// Its only state is the project given to the constructor, which is used for creating units,
	/// cases, quick rows and attribute style fields. Synchronization looks up its project through
	/// the host's current project, but the association helpers it calls still use the constructor
	/// project.
	/// </summary>
	internal sealed class BugTrackerImportIntoTestCasesImportController
	{
		private readonly Project _project;

		/// <summary>
		/// Source field names that start with this prefix are read as properties of the issue
		/// object through reflection, not from its field list. For example, "Issue-Summary" reads
		/// the property Summary.
		/// </summary>
		public const string ArtificialPrefix = "Issue-";

		public BugTrackerImportIntoTestCasesImportController(Project project)
		{
			_project = project;
		}

		public BugTrackerImportIntoTestCasesResult Import(BugTrackerImportIntoTestCasesInformation importInformation, Cancelable cancelable)
		{
			var result = new BugTrackerImportIntoTestCasesResult();
			// With no parent chosen, a new stored test unit whose title and description carry the
			// current time is created. It is written back into importInformation, so the hierarchy
			// root and the default variant preset below both use it.
			if (DBObjectBase.IsNullOrEmpty(importInformation.ParentTestUnit))
			{
				importInformation.ParentTestUnit = _project.TestUnitManager.CreateNewTestUnit();
				importInformation.ParentTestUnit.Title = string.Format(Properties.Resources.SR_ImportedFromBugTracker, DateTime.Now.ToString("g"));
				importInformation.ParentTestUnit.Description = string.Format(Properties.Resources.SR_ImportedFromBugTrackerAt, DateTime.Now.ToString("g"));
				importInformation.ParentTestUnit.OrderPosition = DBObjectBase.GetOrderPositionForNewItem(typeof(TestUnit));
				importInformation.ParentTestUnit.Store();
			}

			// The mandatory associations are appended after the caller's, so the caller's
			// associations keep the lower column positions. They include the IssueID and
			// ImportInformation attributes that synchronization later needs.
			importInformation.Associations.AddRange(getMandatoryAssociations());

			// Holds the issues already folded into an earlier test case as quick rows. It only
			// grows when quick associations exist.
			var processedIssues = new List<ZbtIssue>();
			// Counts the test cases created and is passed to the helpers as their row index, which
			// feeds the RunningRowIndex macro. It advances only for issues that become a test case
			// of their own.
			int columnIndex = 0;
			foreach (var issue in importInformation.Issues)
			{
				CancelHelper.CheckThrowCancel(cancelable);
				if (!processedIssues.Contains(issue))
				{
					// The parent can be a nested unit created from a hierarchy association value,
					// so it is resolved separately for each issue.
					var parentTestUnit = checkGetParentTestUnit(_project, issue, columnIndex, importInformation.ParentTestUnit, importInformation.Associations, importInformation);
					var testCase = _project.TestCaseManager.CreateNewTestCase();
					testCase.OrderPosition = DBObjectBase.GetOrderPositionForNewItem(testCase.GetType());
					testCase.TestUnit = parentTestUnit;
					// The default variants use the preset of the top-level parent, even when the
					// issue lands in a sub-unit.
					TestCaseController.CreateDefaultVariants(testCase, importInformation.ParentTestUnit.EffectiveDefaultTestVariantPreset);
					var primaryVariant = testCase.PrimaryVariant;
					bool needStorePrimaryVariant;
					int runningColumnIndex;
					// runningColumnIndex comes back as the total number of associations and is
					// later used as the column index of every quick row.
					doImportTestCase(importInformation, issue, columnIndex, testCase, primaryVariant, out runningColumnIndex, out needStorePrimaryVariant, cancelable);
					// The test case is stored before the variant, and the variant is stored only
					// when an association wrote one of its descriptions.
					testCase.Store();
					if (needStorePrimaryVariant)
						primaryVariant.Store();
					var quickAssos = importInformation.Associations?.Where(a => a.DestinationFieldType == BugTrackerImportIntoTestCasesDestinationFieldType.Quick).ToArray();
					if (quickAssos != null && quickAssos.Any())
					{
						var collectedGroupFields = new HashSet<string>();
						foreach (var asso in quickAssos)
							collectedGroupFields.Add(asso.SourceQuickGroupFieldName);

						// The group always starts with the current issue. It is not yet in
						// processedIssues, and getGroupRows adds it explicitly.
						var rows = getGroupRows(processedIssues.ToArray(), importInformation.Issues, issue, collectedGroupFields.ToArray());
						if (rows.Length > 1)
						{
							// The quick style is taken from the first quick association's
							// destination field only.
							var quickSt = _project.QuickManager.GetQuickStyleFieldByID(quickAssos[0].DestinationQuickStyleFieldID);
							testCase.QuickStyle = quickSt.QuickStyle;
							testCase.IsQuick = true;
							testCase.Store();
							foreach (var row in rows)
							{
								var dstRow = _project.TestCaseManager.CreateNewTestCaseQuickRow();
								dstRow.Variant = primaryVariant;
								dstRow.Store();
								dstRow.EnsureCells();
								// Every row of the group gets the same row and column indexes, and
								// its cells and attributes take their values from that row's own
								// issue.
								doImportQuickRow(importInformation, quickAssos, row, columnIndex, runningColumnIndex, dstRow, issue, testCase, cancelable);
							}
							testCase.Store();
						}
						// Matched issues are skipped by later loop iterations. They are not
						// counted in ImportedIssuesCount, and their attachments are not imported,
						// because only the reference issue's attachments are.
						processedIssues.AddRange(rows);
					}
					if(importInformation.ImportAttachments)
						doImportAttachments(issue, testCase, cancelable);
					// The result counts created test cases, not issues.
					result.ImportedIssuesCount++;
					columnIndex++;
				}
			}
			return result;
		}

		/// <summary>
		/// Writes every quick association value into the cell of its style field, then writes the
		/// attribute associations onto the quick row itself. Both use the values of groupRow.
		/// </summary>
		private void doImportQuickRow(BugTrackerImportIntoTestCasesInformation importInformation, IEnumerable<BugTrackerImportIntoTestCasesAssociationInformation> quickAssos, ZbtIssue groupRow, int rowIndex, int columnIndex, TestCaseQuickRow destinationRow, ZbtIssue issue, TestCase testCase, Cancelable cancelable)
		{
			foreach (var asso in quickAssos)
			{
				CancelHelper.CheckThrowCancel(cancelable);
				string raw = getRawValue(_project, asso, groupRow, rowIndex, columnIndex, importInformation);
				var sft = _project.QuickManager.GetQuickStyleFieldByID(asso.DestinationQuickStyleFieldID);
				var cell = destinationRow.Cells.GetCellForStyleField(sft);
				cell.Value = raw;
				// Both the display value and the raw value receive the same processed string.
				cell.ValueRaw = raw;
				cell.Store();
			}

			// Attribute associations are evaluated against groupRow, and written onto the quick
			// row.
			foreach (var asso in importInformation.Associations)
			{
				CancelHelper.CheckThrowCancel(cancelable);
				// A value is computed for every association, but only attribute associations use
				// it here. Field-type associations such as the test case name are ignored for
				// rows.
				string raw = getRawValue(_project, asso, groupRow, rowIndex, columnIndex, importInformation);
				if (asso.DestinationFieldType == BugTrackerImportIntoTestCasesDestinationFieldType.Attribute)
				{
					testCase.StoreIfEmpty();
					var attribute = checkCreateAttribute(destinationRow, asso.DestinationAttributeName, asso.DestinationAttributeStyleFieldType);
					attribute.Entail = false;
					attribute.Name = asso.DestinationAttributeName;
					attribute.Value = raw;
					attribute.Store();
				}
			}
		}

		/// <summary>
		/// Applies every association to the test case and its primary variant. columnIndex is the
		/// position within the full association list, which includes the quick and hierarchy
		/// entries. It ends equal to the list length and flags whether the variant needs storing.
		/// </summary>
		private void doImportTestCase(BugTrackerImportIntoTestCasesInformation importInformation, ZbtIssue issue, int rowIndex, TestCase testCase, TestCaseVariant primaryVariant, out int columnIndex, out bool needStorePrimaryVariant, Cancelable cancelable)
		{
			needStorePrimaryVariant = false;
			columnIndex = 0;
			foreach (var asso in importInformation.Associations)
			{
				CancelHelper.CheckThrowCancel(cancelable);
				string raw = getRawValue(_project, asso, issue, rowIndex, columnIndex, importInformation);
				if (asso.DestinationFieldType == BugTrackerImportIntoTestCasesDestinationFieldType.Attribute)
				{
					testCase.StoreIfEmpty();
					// The attribute is looked up by name and by a shared style field of the
					// requested type, so later imports reuse the same style field.
					var attribute = checkCreateAttribute(testCase, asso.DestinationAttributeName, asso.DestinationAttributeStyleFieldType);
					attribute.Entail = false;
					attribute.Name = asso.DestinationAttributeName;
					attribute.Value = raw;
					attribute.Store();
				}
				else if (asso.DestinationFieldType != BugTrackerImportIntoTestCasesDestinationFieldType.Quick)
				{
					switch (asso.DestinationFieldType)
					{
						case BugTrackerImportIntoTestCasesDestinationFieldType.TestCaseName:
							testCase.Title = raw;
							break;
						case BugTrackerImportIntoTestCasesDestinationFieldType.TestCaseEstimatedDuration:
							testCase.EstimatedDuration = ConvertHelper.ToTimeSpan(raw);
							break;
						case BugTrackerImportIntoTestCasesDestinationFieldType.TestCasePrerequisites:
							primaryVariant.PrerequisitesDescription = raw;
							needStorePrimaryVariant = true;
							break;
						case BugTrackerImportIntoTestCasesDestinationFieldType.TestCaseTestSteps:
							primaryVariant.TestStepsDescription = raw;
							needStorePrimaryVariant = true;
							break;
						case BugTrackerImportIntoTestCasesDestinationFieldType.TestCaseExpectedResults:
							primaryVariant.ExpectedResultsDescription = raw;
							needStorePrimaryVariant = true;
							break;
						case BugTrackerImportIntoTestCasesDestinationFieldType.TestCaseDescription:
							testCase.Description = raw;
							break;
						case BugTrackerImportIntoTestCasesDestinationFieldType.Hierarchy:
							// Hierarchy associations are applied when the parent test unit is
							// resolved, so nothing is set here.
							break;
						default:
							// An unexpected destination type aborts the whole run with this
							// exception, and objects already stored before it stay in place.
							throw new ArgumentOutOfRangeException();
					}
				}
				// The counter advances for every association, attributes included. For example,
				// with 5 user associations and the 7 mandatory ones appended, the
				// RunningColumnIndex association sits at position 11 and yields "11".
				columnIndex++;
			}

			// The prefix and suffix wrap the title after all associations are applied. If no
			// association sets the title, they wrap the title the test case already has.
			if (!string.IsNullOrEmpty(importInformation.TestCaseNamePrefix) || !string.IsNullOrEmpty(importInformation.TestCaseNameSuffix))
			{
				testCase.Title = $"{(importInformation.TestCaseNamePrefix ?? string.Empty)}{testCase.Title}{(importInformation.TestCaseNameSuffix ?? string.Empty)}";
			}
		}

		/// <summary>
		/// Returns the reference issue first, followed by every not-yet-processed other issue that
		/// matches it.
		/// </summary>
		private static ZbtIssue[] getGroupRows(IEnumerable<ZbtIssue> processedIssues, IEnumerable<ZbtIssue> allIssues, ZbtIssue referenceIssue, IEnumerable<string> referenceFields)
		{
			var rows = new List<ZbtIssue>{ referenceIssue };
			rows.AddRange(allIssues.Where(row => !processedIssues.Contains(row) && referenceIssue != row && isRowMatch(referenceIssue, row, referenceFields)));
			return rows.ToArray();
		}

		/// <summary>
		/// A match on any single group field is enough, not a match on all of them. For example,
		/// with group fields Component and Version, issues with Component=UI and Versions 1 and 2
		/// match. Values are compared as strings with null read as empty, so two issues that both
		/// lack a field match each other.
		/// </summary>
		private static bool isRowMatch(ZbtIssue referenceRow, ZbtIssue row, IEnumerable<string> referenceFields)
		{
			return referenceFields.Any(referenceField => (ConvertHelper.ToString(getFieldFromIssue(row, referenceField)) ?? string.Empty) == (ConvertHelper.ToString(getFieldFromIssue(referenceRow, referenceField)) ?? string.Empty));
		}

		/// <summary>
		/// Resolves one association value and returns null when a Field source is missing.
		/// </summary>
		private static string getRawValue(Project project, BugTrackerImportIntoTestCasesAssociationInformation asso, ZbtIssue row, int rowIndex, int columnIndex, BugTrackerImportIntoTestCasesInformation importInformation)
		{
			string result;
			// A Macro source wraps the name in $( ), while a Text source is used as written and
			// can carry any number of macros inline. For example, "Row
			// $(BugTrackerImporter.RunningRowIndex)" with rowIndex 3 becomes "Row 3".
			if (asso.SourceFieldType == BugTrackerImportIntoTestCasesSourceFieldType.Macro || asso.SourceFieldType == BugTrackerImportIntoTestCasesSourceFieldType.Text)
			{
				result = (asso.SourceFieldType == BugTrackerImportIntoTestCasesSourceFieldType.Macro ? "$(" + asso.SourceFieldName + ")" : asso.SourceFieldName);
				result = result.Replace("$(BugTrackerImporter.RunningRowIndex)", rowIndex.ToString(CultureInfo.InvariantCulture));
				result = result.Replace("$(BugTrackerImporter.RunningColumnIndex)", columnIndex.ToString(CultureInfo.InvariantCulture));

				result = result.Replace("$(BugTrackerImporter.SybeNixProjectName)", project.Name);
				result = result.Replace("$(BugTrackerImporter.BugTrackerProjectName)", importInformation.BugTrackerProjectName);
				result = result.Replace("$(BugTrackerImporter.BugTrackerProjectID)", importInformation.BugTrackerProjectID);

				// The XML is only produced when the macro is present, so other associations avoid
				// serializing the import information.
				if (result.Contains("$(BugTrackerImporter.ImportInformation)"))
				{
					result = result.Replace("$(BugTrackerImporter.ImportInformation)", importInformation.ToXml());
				}

				// The importer's own macros are replaced first, and whatever remains is left to
				// the host's placeholder expansion, such as the file path macros listed by
				// GetSourceMacroNames.
				result = MainHost.Current.ExpandPlaceHolders(result);
			}
			else
			{
				result = ConvertHelper.ToString(getFieldFromIssue(row, asso.SourceFieldName));
			}

			// The options run in a fixed order: trim, HTML-encode, URL detection and then
			// line-break conversion. This means URL detection works on already-encoded text.
			if(result != null)
            {
				if (asso.WantTrim)
				{
					result = result.Trim();
				}
				if (asso.WantHtmlEncode)
				{
					result = HttpUtility.HtmlEncode(result);
				}
				if (asso.WantDetectUrls)
				{
					result = SybeNixStringHelper.DetectAndFormatUrlsInString(result);
				}
				if (asso.WantConvertLineBreaksToHtml)
				{
					result = Ralvenor.VoyagerLibrary.Tools.HtmlHelper.FormatMultiLine(result);
				}
			}
			return result;
		}

		/// <summary>
		/// Looks up a named value on an issue. The prefix check is case-sensitive. Names without
		/// the prefix are matched case-insensitively against the issue's fields, the first match
		/// wins, and null is returned when nothing matches.
		/// </summary>
		private static object getFieldFromIssue(ZbtIssue issue, string fieldName)
		{
			if (fieldName.StartsWith(ArtificialPrefix))
			{
				// Artificial fields
				fieldName = fieldName.Substring(ArtificialPrefix.Length);
				return ReflectionHelper.GetPropertyValue(issue, fieldName);
			}

			// fields from BugTracker

			return issue.Fields.FirstOrDefault(f => f.Name.EqualsNoCase(fieldName))?.Value;
		}

		/// <summary>
		/// The first hierarchy association with a non-blank value decides the parent, and blank
		/// values fall through to the next association. If none yields a value, the given parent is
		/// returned. runningColumnIndex advances exactly as in doImportTestCase, so macros see the
		/// same column.
		/// </summary>
		private static TestUnit checkGetParentTestUnit(Project project, ZbtIssue issue, int rowIndex, TestUnit parentTestUnit, IEnumerable<BugTrackerImportIntoTestCasesAssociationInformation> importAssociations, BugTrackerImportIntoTestCasesInformation importInformation)
		{
			int runningColumnIndex = 0;
			foreach (var asso in importAssociations)
			{
				if (asso.DestinationFieldType == BugTrackerImportIntoTestCasesDestinationFieldType.Hierarchy)
				{
					// This turns the options off on the shared association object itself, so the
					// setting stays on it for every later issue and for the stored import
					// information.
					asso.WantHtmlEncode = false;
					asso.WantConvertLineBreaksToHtml = false;
					string raw = getRawValue(project, asso, issue, rowIndex, runningColumnIndex, importInformation);
					if (!string.IsNullOrEmpty(raw) && (raw.Trim().Length > 0))
					{
						// Only the whole string is trimmed, not each part. For example,
						// "Area\Login - Forms" splits into "Area", "Login" and "Forms", because
						// the dash separator includes its spaces, while "Area;Login » Forms" gives
						// "Area", "Login " and " Forms".
						var parts = raw.Trim().Split(new[] { ";", "»", "\\", " - " }, StringSplitOptions.RemoveEmptyEntries);
						var tuc = new TestUnitController(parentTestUnit.Project);
						return tuc.CheckCreateTestUnitsByName(parentTestUnit, parts);
					}
				}
				runningColumnIndex++;
			}
			return parentTestUnit;
		}

		/// <summary>
		/// Works for both test cases and quick rows, and marks each attribute it touches with the
		/// import UI category.
		/// </summary>
		private Attribute checkCreateAttribute(IAttributeAware aaw, string attributeName, AttributeStyleFieldType attributeStyleFieldType)
		{
			var styleField = checkCreateAttributeStyleField(attributeStyleFieldType);

			var attribute = aaw.GetAttribute(attributeName, styleField);
			attribute.UICategoryName = Properties.Resources.BugTrackerImported;
			return attribute;
		}

		/// <summary>
		/// Returns the first field of the requested type from any attribute style of the project,
		/// not necessarily the import style. A new field, plus the import style if it is missing,
		/// is created only when no field of that type exists anywhere.
		/// </summary>
		private AttributeStyleField checkCreateAttributeStyleField(AttributeStyleFieldType attributeStyleFieldType)
		{
			foreach (var attributeStyle in _project.AttributeManager.GetAllAttributeStyles())
			{
				foreach (var field in _project.AttributeManager.GetAttributeStyleFields(attributeStyle).Where(field => field.FieldType == attributeStyleFieldType))
				{
					return field;
				}
			}

			var myAttributeStyle = _project.AttributeManager.GetAttributeStyleByName(Properties.Resources.BugTrackerImported);
			if (DBObjectBase.IsNullOrEmpty(myAttributeStyle))
			{
				myAttributeStyle = _project.AttributeManager.CreateNewAttributeStyle();
				myAttributeStyle.Name = Properties.Resources.BugTrackerImported;
				myAttributeStyle.Store();
			}

			var myAttributeStyleField = _project.AttributeManager.CreateNewAttributeStyleField();
			myAttributeStyleField.AttributeStyle = myAttributeStyle;
			myAttributeStyleField.FieldType = attributeStyleFieldType;
			myAttributeStyleField.Name = string.Format(Properties.Resources.BugTrackerImported2, Ralvenor.VoyagerLibrary.Tools.StringHelper.GetEnumDescription(attributeStyleFieldType, true));
			myAttributeStyleField.Store();
			return myAttributeStyleField;
		}

		/// <summary>
		/// Lists the names offered as Macro sources. ImportInformation is not among them, although
		/// getRawValue handles it and the mandatory set uses it.
		/// </summary>
		public static List<string> GetSourceMacroNames()
		{
			var names = new List<string>();
			names.AddRange(MainHost.Current.FilePathMacroNames);
			names.Add("BugTrackerImporter.RunningRowIndex");
			names.Add("BugTrackerImporter.RunningColumnIndex");
			names.Add("BugTrackerImporter.SybeNixProjectName");
			names.Add("BugTrackerImporter.BugTrackerProjectName");
			names.Add("BugTrackerImporter.BugTrackerProjectID");
			return names;
		}

		public static IEnumerable<string> GetDestinationAttributeNames()
		{
			return new List<string> { "BugTracker.IssueID", "BugTracker.SybeNixProjectName", "BugTracker.BugTrackerProjectName", "BugTracker.BugTrackerProjectID", "BugTracker.RowIndex", "BugTracker.ColumnIndex" };
		}

		/// <summary>
		/// The default user mapping. Its IssueID and project ID and name entries repeat mandatory
		/// ones with the same attribute names, so those attributes are written twice per test case
		/// with the same value.
		/// </summary>
		public static IEnumerable<BugTrackerImportIntoTestCasesAssociationInformation> GetStandardAssociations()
		{
			return new BugTrackerImportIntoTestCasesAssociationInformationCollection
			{
				new BugTrackerImportIntoTestCasesAssociationInformation
				{
					SourceFieldName = ArtificialPrefix + "IssueID",
					SourceFieldType = BugTrackerImportIntoTestCasesSourceFieldType.Field,

					DestinationFieldType = BugTrackerImportIntoTestCasesDestinationFieldType.Attribute,
					DestinationAttributeStyleFieldType = AttributeStyleFieldType.Text,
					DestinationAttributeName = "BugTracker.IssueID"
				},
				new BugTrackerImportIntoTestCasesAssociationInformation
				{
					SourceFieldName = ArtificialPrefix + "Summary",
					SourceFieldType = BugTrackerImportIntoTestCasesSourceFieldType.Field,

					DestinationFieldType = BugTrackerImportIntoTestCasesDestinationFieldType.TestCaseName,
					DestinationAttributeStyleFieldType = AttributeStyleFieldType.Text
				},
				new BugTrackerImportIntoTestCasesAssociationInformation
				{
					SourceFieldName = "BugTrackerImporter.BugTrackerProjectID",
					SourceFieldType = BugTrackerImportIntoTestCasesSourceFieldType.Macro,

					DestinationFieldType = BugTrackerImportIntoTestCasesDestinationFieldType.Attribute,
					DestinationAttributeStyleFieldType = AttributeStyleFieldType.Text,
					DestinationAttributeName = "BugTracker.BugTrackerProjectID"
				},
				new BugTrackerImportIntoTestCasesAssociationInformation
				{
					SourceFieldName = "BugTrackerImporter.BugTrackerProjectName",
					SourceFieldType = BugTrackerImportIntoTestCasesSourceFieldType.Macro,

					DestinationFieldType = BugTrackerImportIntoTestCasesDestinationFieldType.Attribute,
					DestinationAttributeStyleFieldType = AttributeStyleFieldType.Text,
					DestinationAttributeName = "BugTracker.BugTrackerProjectName"
				},
				new BugTrackerImportIntoTestCasesAssociationInformation
				{
					SourceFieldName = ArtificialPrefix + "Description",
					SourceFieldType = BugTrackerImportIntoTestCasesSourceFieldType.Field,

					DestinationFieldType = BugTrackerImportIntoTestCasesDestinationFieldType.TestCaseTestSteps
				}
			};
		}

		/// <summary>
		/// Always appended by Import. The ImportInformation entry turns off all four options, so
		/// the stored XML stays exactly as serialized for FromXml during synchronization.
		/// </summary>
		private static IEnumerable<BugTrackerImportIntoTestCasesAssociationInformation> getMandatoryAssociations()
		{
			return new BugTrackerImportIntoTestCasesAssociationInformationCollection
			{
				new BugTrackerImportIntoTestCasesAssociationInformation
				{
					SourceFieldName = ArtificialPrefix + "IssueID",
					SourceFieldType = BugTrackerImportIntoTestCasesSourceFieldType.Field,

					DestinationFieldType = BugTrackerImportIntoTestCasesDestinationFieldType.Attribute,
					DestinationAttributeStyleFieldType = AttributeStyleFieldType.Text,
					DestinationAttributeName = "BugTracker.IssueID"
				},
				new BugTrackerImportIntoTestCasesAssociationInformation
				{
					SourceFieldName = "BugTrackerImporter.BugTrackerProjectID",
					SourceFieldType = BugTrackerImportIntoTestCasesSourceFieldType.Macro,

					DestinationFieldType = BugTrackerImportIntoTestCasesDestinationFieldType.Attribute,
					DestinationAttributeStyleFieldType = AttributeStyleFieldType.Text,
					DestinationAttributeName = "BugTracker.BugTrackerProjectID"
				},
				new BugTrackerImportIntoTestCasesAssociationInformation
				{
					SourceFieldName = "BugTrackerImporter.BugTrackerProjectName",
					SourceFieldType = BugTrackerImportIntoTestCasesSourceFieldType.Macro,

					DestinationFieldType = BugTrackerImportIntoTestCasesDestinationFieldType.Attribute,
					DestinationAttributeStyleFieldType = AttributeStyleFieldType.Text,
					DestinationAttributeName = "BugTracker.BugTrackerProjectName"
				},
				new BugTrackerImportIntoTestCasesAssociationInformation
				{
					SourceFieldName = "BugTrackerImporter.ImportInformation",
					SourceFieldType = BugTrackerImportIntoTestCasesSourceFieldType.Macro,

					DestinationFieldType = BugTrackerImportIntoTestCasesDestinationFieldType.Attribute,
					DestinationAttributeStyleFieldType = AttributeStyleFieldType.LongText,
					DestinationAttributeName = "BugTracker.ImportInformation",

					WantConvertLineBreaksToHtml = false,
					WantDetectUrls = false,
					WantHtmlEncode = false,
					WantTrim = false
				},
				new BugTrackerImportIntoTestCasesAssociationInformation
				{
					SourceFieldName = "Assigned To",
					SourceFieldType = BugTrackerImportIntoTestCasesSourceFieldType.Field,

					DestinationFieldType = BugTrackerImportIntoTestCasesDestinationFieldType.Attribute,
					DestinationAttributeStyleFieldType = AttributeStyleFieldType.Text,
					DestinationAttributeName = "BugTracker.AssignedTo"
				},
				new BugTrackerImportIntoTestCasesAssociationInformation
				{
					SourceFieldName = "BugTrackerImporter.RunningRowIndex",
					SourceFieldType = BugTrackerImportIntoTestCasesSourceFieldType.Macro,

					DestinationFieldType = BugTrackerImportIntoTestCasesDestinationFieldType.Attribute,
					DestinationAttributeStyleFieldType = AttributeStyleFieldType.Text,
					DestinationAttributeName = "BugTracker.RowIndex"
				},
				new BugTrackerImportIntoTestCasesAssociationInformation
				{
					SourceFieldName = "BugTrackerImporter.RunningColumnIndex",
					SourceFieldType = BugTrackerImportIntoTestCasesSourceFieldType.Macro,

					DestinationFieldType = BugTrackerImportIntoTestCasesDestinationFieldType.Attribute,
					DestinationAttributeStyleFieldType = AttributeStyleFieldType.Text,
					DestinationAttributeName = "BugTracker.ColumnIndex"
				}
			};
		}

		/// <summary>
		/// parentElement must be a TestCase or a TestUnit, since any other type fails the cast
		/// below. The method returns 0 when the tracker provider is missing or unusable, and
		/// otherwise the number of test cases updated.
		/// </summary>
		public int SynchronizeTestCases(Cancelable cancelable, DBObjectBase parentElement)
		{
			var project = MainHost.Current.CurrentProject;
			var pgp = (ProjectPropertyGridProvider)MainHost.Current.BugTrackerModule.GetPropertyGridProvider(project);

			if ((pgp == null) || !pgp.IsUsable)
				return 0;

			TestCaseCollection testCasesFlat;
			if (parentElement is TestCase)
			{
				testCasesFlat = new TestCaseCollection(new[] { (TestCase)parentElement }, true);
			}
			else
			{
				var parentTestUnit = (TestUnit)parentElement;

				// For a unit, only test cases below it at any depth that carry the IssueID
				// attribute are synchronized.
				testCasesFlat = project.TestCaseManager.GetTestCasesDeepFlatWithAttributeName(parentTestUnit, "BugTracker.IssueID");
			}

			return doSynchronizeTestCases(pgp, project, cancelable, testCasesFlat);
		}

		private int doSynchronizeTestCases(ProjectPropertyGridProvider pgp, Project project, Cancelable cancelable, IEnumerable<TestCase> testCases)
		{
			var result = 0;
			foreach (var testCase in testCases)
			{
				CancelHelper.CheckThrowCancel(cancelable);
				if (doSynchronizeTestCase(pgp, project, testCase, cancelable))
				{
					result++;
				}
			}
			return result;
		}

		/// <summary>
		/// Runs two passes: first the test case itself, then every quick row of every variant that
		/// carries its own IssueID. It returns true if either pass updated anything.
		/// </summary>
		private bool doSynchronizeTestCase(ProjectPropertyGridProvider pgp, Project project, TestCase testCase, Cancelable cancelable)
		{
			string issueID = ConvertHelper.ToString(project.AttributeManager.GetCumulatedAttributeValue(testCase, "BugTracker.IssueID"));
			bool result = false;
			if (!string.IsNullOrEmpty(issueID))
			{
				string importInfoXml = project.AttributeManager.GetCumulatedAttributeValue(testCase, "BugTracker.ImportInformation");
				if (!string.IsNullOrEmpty(importInfoXml))
				{
					var importInformation = new BugTrackerImportIntoTestCasesInformation();
					importInformation.FromXml(importInfoXml);
					if (importInformation.IsValid)
					{
						// The tracker project is found by comparing its ID case-insensitively with
						// the stored one, and the project list is requested again for each test
						// case and each row.
						var selProject = !string.IsNullOrEmpty(importInformation.BugTrackerProjectID) ? pgp.BugTrackerApi.GetProjects(new BugTrackerApi.Common.Params.ProjectsInformation()).Infos.FirstOrDefault(p => (p.Value != null) && p.Value.EqualsNoCase(importInformation.BugTrackerProjectID)) : null;
						if (selProject != null)
						{
							var issueResult = pgp.BugTrackerApi.GetIssue(new BugTrackerApi.Common.Params.IssueInformation { ProjectID = selProject.Value, IssueID = issueID });
							if (issueResult?.Issue != null)
							{
								var issue = issueResult.Issue;
								var primaryVariant = testCase.PrimaryVariant;

								bool needStorePrimaryVariant;
								int runningColumnIndex;
								// The row index is read back from the stored RowIndex attribute,
								// defaulting to 0, so RunningRowIndex reproduces the value from
								// the original import. The column index is recomputed.
								doImportTestCase(importInformation, issue, ConvertHelper.ToInt32(testCase.GetAttributeValueOrDefault("BugTracker.RowIndex", null), 0), testCase, primaryVariant, out runningColumnIndex, out needStorePrimaryVariant, cancelable);
								testCase.Store();
								if (needStorePrimaryVariant)
									primaryVariant.Store();

								if (importInformation.ImportAttachments)
									doImportAttachments(issue, testCase, cancelable);

								result = true;
							}
						}
					}
				}
			}

			foreach (var testCaseQuickRow in testCase.Variants.SelectMany(v => v.QuickRows))
			{
				CancelHelper.CheckThrowCancel(cancelable, testCase);

				issueID = ConvertHelper.ToString(project.AttributeManager.GetCumulatedAttributeValue(testCaseQuickRow, "BugTracker.IssueID"));
				if (!string.IsNullOrEmpty(issueID))
				{
					// Quick rows use the import information stored on the test case, not on the
					// row.
					string importInfoXml = project.AttributeManager.GetCumulatedAttributeValue(testCase, "BugTracker.ImportInformation");
					if (!string.IsNullOrEmpty(importInfoXml))
					{
						var importInformation = new BugTrackerImportIntoTestCasesInformation();
						importInformation.FromXml(importInfoXml);
						if (importInformation.IsValid)
						{
							var selProject = !string.IsNullOrEmpty(importInformation.BugTrackerProjectID) ? pgp.BugTrackerApi.GetProjects(new BugTrackerApi.Common.Params.ProjectsInformation()).Infos.FirstOrDefault(p => (p.Value != null) && p.Value.EqualsNoCase(importInformation.BugTrackerProjectID)) : null;
							if (selProject != null)
							{
								var issueResult = pgp.BugTrackerApi.GetIssue(new BugTrackerApi.Common.Params.IssueInformation { ProjectID = selProject.Value, IssueID = issueID });
								if (issueResult?.Issue != null)
								{
									var issue = issueResult.Issue;

									var quickAssos = importInformation.Associations?.Where(a => a.DestinationFieldType == BugTrackerImportIntoTestCasesDestinationFieldType.Quick).ToArray();
									if ((quickAssos != null) && quickAssos.Any())
									{
										// The re-fetched issue serves both as groupRow and as
										// issue. The row and column indexes come from the test
										// case's RowIndex and ColumnIndex attributes.
										doImportQuickRow(importInformation, quickAssos, issue, ConvertHelper.ToInt32(testCase.GetAttributeValueOrDefault("BugTracker.RowIndex", null), 0), ConvertHelper.ToInt32(testCase.GetAttributeValueOrDefault("BugTracker.ColumnIndex", null), 0), testCaseQuickRow, issue, testCase, cancelable);
										result = true;
									}
								}
							}
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Existing attachments are deleted only when the issue has at least one attachment, so a
		/// synchronization replaces them. An issue without attachments leaves them untouched, and
		/// source attachments with empty content are skipped.
		/// </summary>
		private static void doImportAttachments(ZbtIssue sourceIssue, TestCase destinationTestCase, Cancelable cancelable)
		{
			if (sourceIssue.Attachments != null && sourceIssue.Attachments.Length > 0)
			{
				destinationTestCase.StoreIfEmpty();
				var destinationAttachmentAware = (IAttachmentAware)destinationTestCase;
				destinationAttachmentAware.DeleteAllAttachments();
				foreach (var sourceAttachment in sourceIssue.Attachments)
				{
					CancelHelper.CheckThrowCancel(cancelable);
					if (sourceAttachment.FileContent != null && sourceAttachment.FileContent.Length > 0)
					{
						AttachmentImportController.ImportImageFromByteArray(destinationAttachmentAware, sourceAttachment.FileContent, sourceAttachment.FileName);
					}
				}
			}
		}
	}
}
