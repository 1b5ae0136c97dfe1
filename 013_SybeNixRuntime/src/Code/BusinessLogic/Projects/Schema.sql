-- The schema of a new project's database: every table keyed by an integer [ID], with the columns
-- that DBObjectBase reads and writes ([DateCreated], [DateModified]); tables whose rows stand in a
-- tree also keep [OrderPosition] and [ParentHierarchyIDs].

CREATE TABLE [ProjectSettings] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [Name] NVARCHAR(255) NOT NULL UNIQUE,
    [Value] NTEXT NULL
);

CREATE TABLE [BugTrackerItems] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [PlannedTestCaseResultItemID] INT NULL,
    [IssueID] INT NULL,
    [AlternativeIssueID] NVARCHAR(255) NULL,
    [UserSamNameCreated] NVARCHAR(255) NULL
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
    [Title] NVARCHAR(1024) NULL,
    [Description] NTEXT NULL
);

CREATE TABLE [TestCases] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [OrderPosition] INT NULL,
    [ParentHierarchyIDs] NVARCHAR(1024) NULL,
    [ParentHierarchyOrderPositions] NVARCHAR(1024) NULL,
    [HeadingNumber] NVARCHAR(255) NULL,
    [TestSuitID] INT NULL,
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
    [Description] NTEXT NULL
);

CREATE TABLE [TestEnvironments] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [OrderPosition] INT NULL,
    [ParentHierarchyIDs] NVARCHAR(1024) NULL,
    [Name] NVARCHAR(1024) NULL,
    [Description] NTEXT NULL
);

CREATE TABLE [TestPlans] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [OrderPosition] INT NULL,
    [ParentHierarchyIDs] NVARCHAR(1024) NULL,
    [Name] NVARCHAR(1024) NULL,
    [Description] NTEXT NULL
);

CREATE TABLE [TestRuns] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [OrderPosition] INT NULL,
    [ParentHierarchyIDs] NVARCHAR(1024) NULL,
    [Name] NVARCHAR(1024) NULL,
    [Description] NTEXT NULL
);

CREATE TABLE [RunnableTestSuits] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [OrderPosition] INT NULL,
    [ParentHierarchyIDs] NVARCHAR(1024) NULL,
    [TestSuitTitle] NVARCHAR(1024) NULL,
    [TestSuitDescription] NTEXT NULL
);

CREATE TABLE [RunnableTestCases] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [OrderPosition] INT NULL,
    [ParentHierarchyIDs] NVARCHAR(1024) NULL,
    [Description] NTEXT NULL,
    [TestCaseTitle] NVARCHAR(1024) NULL,
    [TestCaseDescription] NTEXT NULL,
    [TestCaseTestStepsDescription] NTEXT NULL,
    [TestCasePrerequisitesDescription] NTEXT NULL,
    [TestCaseExpectedResultsDescription] NTEXT NULL
);

CREATE TABLE [RunnableTestCaseVariants] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [OrderPosition] INT NULL,
    [ParentHierarchyIDs] NVARCHAR(1024) NULL,
    [TestCaseTestStepsDescription] NTEXT NULL,
    [TestCasePrerequisitesDescription] NTEXT NULL,
    [TestCaseExpectedResultsDescription] NTEXT NULL
);

CREATE TABLE [RunnableTestCaseResultItems] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [OrderPosition] INT NULL,
    [ParentHierarchyIDs] NVARCHAR(1024) NULL,
    [Description] NTEXT NULL
);

CREATE TABLE [ReqFolders] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [OrderPosition] INT NULL,
    [ParentHierarchyIDs] NVARCHAR(1024) NULL,
    [Title] NVARCHAR(1024) NULL,
    [Description] NTEXT NULL
);

CREATE TABLE [ReqDocuments] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [OrderPosition] INT NULL,
    [ParentHierarchyIDs] NVARCHAR(1024) NULL,
    [Title] NVARCHAR(1024) NULL,
    [Description] NTEXT NULL
);

CREATE TABLE [ReqChapters] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateCreated] DATETIME NULL,
    [DateModified] DATETIME NULL,
    [OrderPosition] INT NULL,
    [ParentHierarchyIDs] NVARCHAR(1024) NULL,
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
