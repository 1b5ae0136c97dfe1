-- The schema of a new project's database: every table keyed by an integer [ID], with the columns
-- that DBObjectBase reads and writes ([DateCreated], [DateModified]); tables whose rows stand in a
-- tree also keep [OrderPosition] and [ParentHierarchyIDs]. A new project starts with the default
-- test results, one administrator, signed in on open while user management is off, and the quick
-- style its new quick test cases get: a step entered with the test case and an expected result
-- checked while testing.

CREATE TABLE [ProjectSettings] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [Name] NVARCHAR(255) NOT NULL UNIQUE,
    [Value] NTEXT NULL
);

INSERT INTO [ProjectSettings] ([Name], [Value]) VALUES ('IsUserManagementDisabled', 'True');
INSERT INTO [ProjectSettings] ([Name], [Value]) VALUES ('AutoLoginUserName', 'Admin');

CREATE TABLE [BugTrackerItems] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [PlannedTestCaseResultItemID] INT NULL,
    [IssueID] INT NULL,
    [AlternativeIssueID] NVARCHAR(255) NULL,
    [UserSamNameCreated] NVARCHAR(255) NULL,
    [State] NVARCHAR(255) NULL,
    [OwnerTableName] NVARCHAR(255) NULL,
    [OwnerID] INT NULL
);

CREATE TABLE [TestSuits] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [OrderPosition] INT NULL,
    [ParentHierarchyIDs] NVARCHAR(1024) NULL,
    [ParentHierarchyOrderPositions] NVARCHAR(1024) NULL,
    [HeadingNumber] NVARCHAR(255) NULL,
    [ParentTestSuitID] INT NULL,
    [DefaultTestVariantPresetID] INT NULL,
    [EntailDefaultTestVariantPreset] BIT NULL,
    [DefaultQuickStyleID] INT NULL,
    [Title] NVARCHAR(1024) NULL,
    [Description] NTEXT NULL
);

CREATE TABLE [TestCases] (
    [ReviewState] INT NULL,
    [ReviewUserGroupID] INT NULL,
    [ReviewStarterUserID] INT NULL,
    [ReviewMostRecentComment] NTEXT NULL,
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [UserCreatedID] INT NULL,
    [UserModifiedID] INT NULL,
    [OrderPosition] INT NULL,
    [ParentHierarchyIDs] NVARCHAR(1024) NULL,
    [ParentHierarchyOrderPositions] NVARCHAR(1024) NULL,
    [HeadingNumber] NVARCHAR(255) NULL,
    [TestSuitID] INT NULL,
    [IsQuick] BIT NULL,
    [QuickStyleID] INT NULL,
    [EstimatedDuration] BIGINT NULL,
    [DependsUponTestCaseIDs] NVARCHAR(1024) NULL,
    [Title] NVARCHAR(1024) NULL,
    [Description] NTEXT NULL,
    [TestStepsDescription] NTEXT NULL,
    [PrerequisitesDescription] NTEXT NULL,
    [ExpectedResultsDescription] NTEXT NULL
);

CREATE TABLE [TestCaseVariants] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [OrderPosition] INT NULL,
    [ParentHierarchyIDs] NVARCHAR(1024) NULL,
    [ParentHierarchyOrderPositions] NVARCHAR(1024) NULL,
    [HeadingNumber] NVARCHAR(255) NULL,
    [TestCaseID] INT NULL,
    [IsPrimary] BIT NULL,
    [TestStepsDescription] NTEXT NULL,
    [PrerequisitesDescription] NTEXT NULL,
    [ExpectedResultsDescription] NTEXT NULL
);

CREATE TABLE [TestContainers] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [OrderPosition] INT NULL,
    [ParentHierarchyIDs] NVARCHAR(1024) NULL,
    [Name] NVARCHAR(1024) NULL,
    [Description] NTEXT NULL,
    [ParentTestContainerID] INT NULL,
    [IsActive] BIT NULL,
    [IsArchive] BIT NULL,
    [IsPackage] BIT NULL,
    [DoParticipateInResultCumulation] BIT NULL,
    [EnableBatchFinishTestCases] BIT NULL,
    [EnableInlineFinishTestCases] BIT NULL,
    [DisplayOptionalWebViewColumns] BIT NULL,
    [WebViewColumnsToDisplay] NTEXT NULL,
    [Bold] BIT NULL,
    [Image] IMAGE NULL
);

CREATE TABLE [TestEnvironments] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [OrderPosition] INT NULL,
    [ParentHierarchyIDs] NVARCHAR(1024) NULL,
    [Name] NVARCHAR(1024) NULL,
    [Description] NTEXT NULL,
    [TestPlanID] INT NULL,
    [PredefinedTestEnvironmentID] INT NULL
);

CREATE TABLE [TestPlans] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [OrderPosition] INT NULL,
    [ParentHierarchyIDs] NVARCHAR(1024) NULL,
    [Name] NVARCHAR(1024) NULL,
    [Description] NTEXT NULL,
    [TestContainerID] INT NULL
);

CREATE TABLE [TestRuns] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [OrderPosition] INT NULL,
    [ParentHierarchyIDs] NVARCHAR(1024) NULL,
    [Name] NVARCHAR(1024) NULL,
    [Description] NTEXT NULL,
    [TestPlanID] INT NULL,
    [TestEnvironmentID] INT NULL,
    [State] INT NULL,
    [DateStarted] DATETIME NULL,
    [DateFinished] DATETIME NULL,
    [ValidFrom] DATETIME NULL,
    [ValidTo] DATETIME NULL,
    [LastPerformedRunnableTestCaseVariantID] INT NULL
);

CREATE TABLE [RunnableTestSuits] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [OrderPosition] INT NULL,
    [ParentHierarchyIDs] NVARCHAR(1024) NULL,
    [ParentHierarchyOrderPositions] NVARCHAR(1024) NULL,
    [HeadingNumber] NVARCHAR(255) NULL,
    [TestSuitTitle] NVARCHAR(1024) NULL,
    [TestSuitDescription] NTEXT NULL,
    [TestPlanID] INT NULL,
    [TestRunID] INT NULL,
    [ParentRunnableTestSuitID] INT NULL,
    [TestSuitID] INT NULL
);

CREATE TABLE [RunnableTestCases] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [OrderPosition] INT NULL,
    [ParentHierarchyIDs] NVARCHAR(1024) NULL,
    [ParentHierarchyOrderPositions] NVARCHAR(1024) NULL,
    [HeadingNumber] NVARCHAR(255) NULL,
    [Description] NTEXT NULL,
    [TestCaseTitle] NVARCHAR(1024) NULL,
    [TestCaseDescription] NTEXT NULL,
    [TestCaseTestStepsDescription] NTEXT NULL,
    [TestCasePrerequisitesDescription] NTEXT NULL,
    [TestCaseExpectedResultsDescription] NTEXT NULL,
    [TestPlanID] INT NULL,
    [TestRunID] INT NULL,
    [RunnableTestSuitID] INT NULL,
    [TestCaseID] INT NULL,
    [TestCaseEstimatedDuration] BIGINT NULL,
    [IsQuick] BIT NULL
);

CREATE TABLE [RunnableTestCaseVariants] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [OrderPosition] INT NULL,
    [ParentHierarchyIDs] NVARCHAR(1024) NULL,
    [ParentHierarchyOrderPositions] NVARCHAR(1024) NULL,
    [HeadingNumber] NVARCHAR(255) NULL,
    [TestCaseTestStepsDescription] NTEXT NULL,
    [TestCasePrerequisitesDescription] NTEXT NULL,
    [TestCaseExpectedResultsDescription] NTEXT NULL,
    [RunnableTestCaseID] INT NULL,
    [TestCaseVariantID] INT NULL,
    [IsPrimary] BIT NULL,
    [ElementName] NVARCHAR(1024) NULL,
    [TemplateRunnableTestCaseVariantID] INT NULL
);

CREATE TABLE [RunnableTestCaseResultItems] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [OrderPosition] INT NULL,
    [ParentHierarchyIDs] NVARCHAR(1024) NULL,
    [Description] NTEXT NULL,
    [RunnableTestCaseVariantID] INT NULL,
    [TestResultID] INT NULL,
    [TestingUserSamName] NVARCHAR(255) NULL,
    [DateTested] DATETIME NULL,
    [Duration] BIGINT NULL
);

CREATE TABLE [ReqFolders] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [OrderPosition] INT NULL,
    [ParentHierarchyIDs] NVARCHAR(1024) NULL,
    [ParentHierarchyOrderPositions] NVARCHAR(1024) NULL,
    [HeadingNumber] NVARCHAR(255) NULL,
    [ParentReqFolderID] INT NULL,
    [Title] NVARCHAR(1024) NULL,
    [Description] NTEXT NULL
);

CREATE TABLE [ReqDocuments] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [OrderPosition] INT NULL,
    [ParentHierarchyIDs] NVARCHAR(1024) NULL,
    [ParentHierarchyOrderPositions] NVARCHAR(1024) NULL,
    [HeadingNumber] NVARCHAR(255) NULL,
    [ReqFolderID] INT NULL,
    [Title] NVARCHAR(1024) NULL,
    [Description] NTEXT NULL
);

CREATE TABLE [ReqChapters] (
    [ReviewState] INT NULL,
    [ReviewUserGroupID] INT NULL,
    [ReviewStarterUserID] INT NULL,
    [ReviewMostRecentComment] NTEXT NULL,
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [UserCreatedID] INT NULL,
    [UserModifiedID] INT NULL,
    [OrderPosition] INT NULL,
    [ParentHierarchyIDs] NVARCHAR(1024) NULL,
    [ParentHierarchyOrderPositions] NVARCHAR(1024) NULL,
    [HeadingNumber] NVARCHAR(255) NULL,
    [ReqDocumentID] INT NULL,
    [ParentReqChapterID] INT NULL,
    [Title] NVARCHAR(1024) NULL,
    [Description] NTEXT NULL
);

CREATE TABLE [TAGS] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [OwningID] INT NULL,
    [OwningType] NVARCHAR(255) NULL,
    [Tag] NVARCHAR(255) NULL
);

CREATE TABLE [TestResults] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [OrderPosition] INT NULL,
    [Name] NVARCHAR(255) NULL,
    [ShortName] NVARCHAR(50) NULL,
    [Mode] INT NULL,
    [ImageKey] NVARCHAR(50) NULL,
    [IsSelectableByEndUser] BIT NULL,
    [TextColor] NVARCHAR(20) NULL,
    [ChartColor] NVARCHAR(20) NULL,
    [Image] IMAGE NULL
);

INSERT INTO [TestResults] ([OrderPosition], [Name], [ShortName], [Mode], [ImageKey], [IsSelectableByEndUser], [TextColor], [ChartColor]) VALUES (1, 'Passed', 'OK', 2, 'success', 1, '#008000', '#5CB85C');
INSERT INTO [TestResults] ([OrderPosition], [Name], [ShortName], [Mode], [ImageKey], [IsSelectableByEndUser], [TextColor], [ChartColor]) VALUES (2, 'Passed with remarks', 'OK*', 3, 'partially', 1, '#B8860B', '#F0AD4E');
INSERT INTO [TestResults] ([OrderPosition], [Name], [ShortName], [Mode], [ImageKey], [IsSelectableByEndUser], [TextColor], [ChartColor]) VALUES (3, 'Failed', 'ERR', 4, 'failure', 1, '#C00000', '#D9534F');
INSERT INTO [TestResults] ([OrderPosition], [Name], [ShortName], [Mode], [ImageKey], [IsSelectableByEndUser], [TextColor], [ChartColor]) VALUES (4, 'Not applicable', 'N/A', 1, 'none', 1, '#808080', '#AAAAAA');

CREATE TABLE [PredefinedTestEnvironments] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [OrderPosition] INT NULL,
    [Name] NVARCHAR(1024) NULL,
    [Description] NTEXT NULL
);

CREATE TABLE [RunnableTestCaseResultItemDetails] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [OrderPosition] INT NULL,
    [RunnableTestCaseResultItemID] INT NULL,
    [TestResultID] INT NULL,
    [Description] NTEXT NULL,
    [RunnableTestCaseQuickRowID] INT NULL,
    [RunnableTestCaseID] INT NULL,
    [RunnableTestCaseVariantID] INT NULL
);

CREATE TABLE [RunnableTestCaseQuickRows] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [OrderPosition] INT NULL,
    [RunnableTestCaseVariantID] INT NULL,
    [TestCaseQuickRowID] INT NULL
);

CREATE TABLE [RunnableTestCaseQuickCells] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [OrderPosition] INT NULL,
    [RunnableTestCaseQuickRowID] INT NULL,
    [RunnableTestCaseResultItemDetailID] INT NULL,
    [QuickStyleFieldID] INT NULL,
    [Value] NTEXT NULL,
    [ValueRaw] NTEXT NULL
);

CREATE TABLE [TestVariants] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [OrderPosition] INT NULL,
    [Title] NVARCHAR(1024) NULL
);

CREATE TABLE [TestVariantValues] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [TestVariantID] INT NULL,
    [Title] NVARCHAR(1024) NULL
);

CREATE TABLE [TestCaseVariantValues] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [TestCaseVariantID] INT NULL,
    [TestVariantValueID] INT NULL
);

CREATE TABLE [Users] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [SamName] NVARCHAR(255) NULL,
    [Password] NVARCHAR(1024) NULL,
    [EMail] NVARCHAR(1024) NULL,
    [Name] NVARCHAR(1024) NULL,
    [UICategoryName] NVARCHAR(1024) NULL,
    [IsActive] BIT NULL,
    [IsLdapUser] BIT NULL,
    [AllowImplicitWindowsUserLogin] BIT NULL,
    [ImportConfigurationID] NVARCHAR(64) NULL
);

INSERT INTO [Users] ([SamName], [Name], [IsActive], [IsLdapUser], [AllowImplicitWindowsUserLogin]) VALUES ('Admin', 'Administrator', 1, 0, 0);

CREATE TABLE [UserGroups] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [Name] NVARCHAR(1024) NULL,
    [Description] NTEXT NULL,
    [Role] INT NULL,
    [UICategoryName] NVARCHAR(1024) NULL,
    [ImportConfigurationID] NVARCHAR(64) NULL,
    [IsActive] BIT NULL
);

INSERT INTO [UserGroups] ([Name], [Role], [IsActive]) VALUES ('Administrators', 50, 1);

CREATE TABLE [UserGroupUsers] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [UserGroupID] INT NULL,
    [UserID] INT NULL
);

INSERT INTO [UserGroupUsers] ([UserGroupID], [UserID]) SELECT g.[ID], u.[ID] FROM [UserGroups] g, [Users] u WHERE g.[Name]='Administrators' AND u.[SamName]='Admin';

CREATE TABLE [ObjectPermissions] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [UniqueID] NVARCHAR(64) NULL,
    [ObjectID] INT NULL,
    [ObjectType] NVARCHAR(255) NULL,
    [UserGroupID] INT NULL,
    [AllowedPermissions] INT NULL,
    [Entail] BIT NULL
);

CREATE TABLE [Locks] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [ObjectType] NVARCHAR(255) NOT NULL,
    [ObjectID] INT NOT NULL,
    [UserSamName] NVARCHAR(255) NULL,
    [MachineName] NVARCHAR(255) NULL,
    [SessionID] NVARCHAR(64) NULL
);

CREATE TABLE [TestVariantPresets] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [Name] NVARCHAR(1024) NULL,
    [UICategoryName] NVARCHAR(1024) NULL
);

CREATE TABLE [TestVariantPresetValueGroups] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [TestVariantPresetID] INT NULL,
    [OrderPosition] INT NULL,
    [IsPrimary] BIT NULL
);

CREATE TABLE [TestVariantPresetValues] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [TestVariantPresetValueGroupID] INT NULL,
    [TestVariantValueID] INT NULL
);

CREATE TABLE [RunnableTestCaseVariantValues] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [OrderPosition] INT NULL,
    [RunnableTestCaseVariantID] INT NULL,
    [TestVariantValueID] INT NULL
);

CREATE TABLE [Attachments] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [ObjectType] NVARCHAR(255) NULL,
    [ObjectID] INT NULL,
    [FileName] NVARCHAR(1024) NULL,
    [UserReadableName] NVARCHAR(1024) NULL,
    [Remarks] NTEXT NULL,
    [IsDynamicallyLinked] BIT NULL,
    [LinkedFilePath] NTEXT NULL
);

CREATE TABLE [AttributeStyles] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [Name] NVARCHAR(1024) NULL,
    [UICategoryName] NVARCHAR(1024) NULL,
    [Description] NTEXT NULL
);

CREATE TABLE [AttributeStyleFields] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [AttributeStyleID] INT NULL,
    [Name] NVARCHAR(1024) NULL,
    [FieldType] INT NULL,
    [OrderPosition] INT NULL,
    [IsPromoted] BIT NULL,
    [AllowMultipleInstances] BIT NULL
);

CREATE TABLE [Attributes] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [UniqueID] NVARCHAR(64) NULL,
    [ObjectType] NVARCHAR(255) NULL,
    [ObjectID] INT NULL,
    [AttributeStyleFieldID] INT NULL,
    [Name] NVARCHAR(1024) NULL,
    [Value] NTEXT NULL,
    [UICategoryName] NVARCHAR(1024) NULL,
    [Entail] BIT NULL
);

CREATE TABLE [ChainElements] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [ChainUniqueID] NVARCHAR(64) NULL,
    [ObjectType] NVARCHAR(255) NULL,
    [ObjectID] INT NULL
);

CREATE TABLE [DynamicSettings] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ObjectType] NVARCHAR(255) NULL,
    [ObjectID] INT NULL,
    [Name] NVARCHAR(255) NULL,
    [Value] NTEXT NULL
);

CREATE TABLE [ReviewItems] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [ObjectID] INT NULL,
    [ObjectType] NVARCHAR(255) NULL,
    [PreviousReviewState] INT NULL,
    [ReviewState] INT NULL,
    [ReviewComment] NTEXT NULL,
    [ReviewDate] DATETIME NULL,
    [ReviewUserID] INT NULL
);

CREATE TABLE [HtmlEditorTextModules] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [Name] NVARCHAR(1024) NULL,
    [Category] INT NULL,
    [Html] NTEXT NULL
);

CREATE TABLE [EMailTexts] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [Name] NVARCHAR(1024) NULL,
    [Subject] NVARCHAR(1024) NULL,
    [Content] NTEXT NULL
);

CREATE TABLE [CannedExternalToolCalls] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [Name] NVARCHAR(1024) NULL,
    [StartupCode] NTEXT NULL,
    [FinishedCode] NTEXT NULL,
    [ScriptIsCancellable] BIT NULL,
    [KillExternalProgramOnCancel] BIT NULL
);

CREATE TABLE [ExternalToolCalls] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [TestCaseID] INT NULL,
    [CannedExternalToolCallID] INT NULL,
    [Edited] BIT NULL,
    [StartupCode] NTEXT NULL,
    [FinishedCode] NTEXT NULL,
    [ScriptIsCancellable] BIT NULL,
    [KillExternalProgramOnCancel] BIT NULL
);

CREATE TABLE [QuickStyles] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [Name] NVARCHAR(1024) NULL,
    [ResultColumnsComeFirst] BIT NULL
);

INSERT INTO [QuickStyles] ([Name], [ResultColumnsComeFirst]) VALUES ('Default', 0);

CREATE TABLE [QuickStyleFields] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [QuickStyleID] INT NULL,
    [Name] NVARCHAR(1024) NULL,
    [FieldType] INT NULL,
    [FieldMainType] INT NULL,
    [IsForInput] BIT NULL,
    [OrderPosition] INT NULL,
    [FieldInfo] NTEXT NULL
);

INSERT INTO [QuickStyleFields] ([QuickStyleID], [Name], [FieldType], [FieldMainType], [IsForInput], [OrderPosition]) SELECT [ID], 'Step', 1, 0, 1, 1 FROM [QuickStyles] WHERE [Name]='Default';
INSERT INTO [QuickStyleFields] ([QuickStyleID], [Name], [FieldType], [FieldMainType], [IsForInput], [OrderPosition]) SELECT [ID], 'Expected result', 4, 1, 1, 2 FROM [QuickStyles] WHERE [Name]='Default';

CREATE TABLE [TestCaseQuickRows] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [TestCaseVariantID] INT NULL,
    [OrderPosition] INT NULL
);

CREATE TABLE [TestCaseQuickCells] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [TestCaseQuickRowID] INT NULL,
    [QuickStyleFieldID] INT NULL,
    [Value] NTEXT NULL,
    [ValueRaw] NTEXT NULL
);
