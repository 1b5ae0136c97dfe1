/*
 * Keeps the glyphs of test run wizard menu items in step with the cumulated test result of the
 * planned test case variant, unit or case each item maps to. The list-based overloads find the
 * matching map item and pass it on to the four-argument overload, which does the work. In the
 * thread-pool modes it computes the result on a worker and applies the glyph in the post-execute
 * callback; in other modes it does both inline. A map item without a menu item has its result
 * logged and dropped.
 */
using SybeNix.Main.AppHost;
using System.Collections.Generic;
using System.Linq;
using Ralvenor.VoyagerLibrary.Logging;
using SybeNix.Main.Main.LeftTree.TreeImages;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;
using SybeNix.Runtime.Code.ThreadPooling;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestUnits;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults.Cumulation;
using SybeNix.Runtime.Code.BusinessLogic;
using ZetaAsync;

namespace SybeNix.Main.TestPlansAndRuns.TestRuns.Wizard.MenuStates {
	internal static class MenuMapHelper {
		public static void UpdateMenuResultImage(IList<MenuMapItem> menuMap, PlannedTestCaseResultItem resultItem, AdHocBusinessLogicCache adHocCache, AsynchronousMode asynchronous) {
			// Only variant items can match here, by PlannedTestCaseVariantID; if none matches,
			// null is passed on and the final overload returns without doing anything.
			UpdateMenuResultImage(menuMap.FirstOrDefault(mi => {
										 return mi.TestCaseVariant != null && mi.TestCaseVariant.ID == resultItem.PlannedTestCaseVariantID;
									 }), resultItem, adHocCache, asynchronous);
		}

		public static void UpdateMenuResultImage(IList<MenuMapItem> menuMap, ITestResultAware tra, AdHocBusinessLogicCache adHocCache, AsynchronousMode asynchronous) {
			UpdateMenuResultImage(menuMap.FirstOrDefault(mi => {
										 // The first item in list order whose variant, unit or
										 // case ID equals tra.ID is used.
										 return mi.TestCaseVariant?.ID == tra.ID || mi.TestUnit?.ID == tra.ID || mi.TestCase?.ID == tra.ID;
									 }), adHocCache, asynchronous);
		}

		public static void UpdateMenuResultImage(MenuMapItem mapItem, AdHocBusinessLogicCache adHocCache, AsynchronousMode asynchronous) {
			UpdateMenuResultImage(mapItem, mapItem?.TestCaseVariant?.ResultItem, adHocCache, asynchronous);
		}

		public static void UpdateMenuResultImage(MenuMapItem mapItem, PlannedTestCaseResultItem resultItem, AdHocBusinessLogicCache adHocCache, AsynchronousMode asynchronous) {
			if (mapItem == null) {
				return;
			}

			// A variant takes precedence over a unit, and a unit over a case, so an item with
			// several set shows the variant's result.
			ITestResultAware testResultAware = mapItem.TestCaseVariant ??
			                                   (ITestResultAware)mapItem.TestUnit ??
			                                   mapItem.TestCase;
			DBObjectBase testResultAwareObject = (DBObjectBase)testResultAware;

			if (asynchronous == AsynchronousMode.ThreadPool || asynchronous == AsynchronousMode.CustomThreadPool) {
				// Sets an empty-result glyph so the item shows something until the worker
				// finishes; an existing glyph is left in place.
				if (!hasTestResultNodeStateImage(mapItem)) {
					SetTestResultNodeStateImage(mapItem, TestResult.GetEmpty(testResultAware.Project));
				}

				MainHost.Current.ThreadPoolManager.QueueWorkItem(string.Format("Update test run wizard menu state image for '{0}', type '{1}' ID {2}.", mapItem.MenuItem.Caption, testResultAwareObject.GetType().Name, testResultAwareObject.ID), asynchronous, state => {
					// Runs on the worker; a null cumulated result falls back to an empty result
					// for the object's project.
					TestResultCumulationInfo tr = testResultAware.GetCumulatedTestResult(0) ??
					                              TestResultCumulationInfo.Create(TestResult.GetEmpty(testResultAware.Project));

					state.PostExecuteTag = tr;
				},               new ThreadQueueWorkItemCallbackParameters { PostExecute = state => {
					// Runs after the worker and reads back the result it stored.
					TestResultCumulationInfo tr = (TestResultCumulationInfo)state.Tag;

					SetTestResultNodeStateImage(mapItem, tr.TestResult);
				} }, ThreadQueueWorkItemPriority.Normal);
			}
			else {
				TestResultCumulationInfo tr = testResultAware.GetCumulatedTestResult(0) ??
				                              TestResultCumulationInfo.Create(TestResult.GetEmpty(testResultAware.Project));

				SetTestResultNodeStateImage(mapItem, tr.TestResult);
			}
		}

		private static void SetTestResultNodeStateImage(MenuMapItem mapItem, TestResult tr) {
			if (mapItem?.MenuItem != null) {
				// A null result is shown as the empty result of the current project.
				tr = tr ?? TestResult.GetEmpty(MainHost.Current.CurrentProject);

				// The image is looked up by the result's ImageKeyIntelligent key in the main state
				// image list.
				mapItem.MenuItem.Glyph = TreeImageResourceHelper.GetMainStateImageList().Images[tr.ImageKeyIntelligent];
			}
			else {
				LogCentral.Current.Info("Discarding test result '" + tr?.Name + "' for menu item '" + mapItem?.MenuItem?.Caption + "'.");
			}
		}

		private static bool hasTestResultNodeStateImage(MenuMapItem mapItem) {
			return mapItem?.MenuItem?.Glyph != null;
		}
	}
}
