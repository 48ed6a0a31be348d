-- The tables of the procedures in procedures/. Column names are quoted and spelled as the
-- Component classes spell them; each key is an identity column "<Entity>ID".

CREATE TABLE "CountryData" (
    "CountryID" int GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
    "CountryName" text NOT NULL DEFAULT '',
    "CountryAlias" text NOT NULL DEFAULT '',
    "ActiveStatus" int NOT NULL DEFAULT 0,
    "UpdatedBy" text NOT NULL DEFAULT '',
    "UpdatedOn" timestamp NOT NULL DEFAULT now()
);

CREATE TABLE "UserType" (
    "UserTypeID" int GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
    "UserTypeName" text NOT NULL DEFAULT '',
    "UserTypeNameURL" text NOT NULL DEFAULT '',
    "DisplayOrder" int NOT NULL DEFAULT 0,
    "ActiveStatus" int NOT NULL DEFAULT 0,
    "UpdatedBy" text NOT NULL DEFAULT '',
    "UpdatedOn" timestamp NOT NULL DEFAULT now()
);

-- Places (Mst_Sp_StateData, Mst_Sp_CityData, Mst_Sp_location, Mst_Sp_Storelocator)


-- Site content (banners, CMS pages, client logos, team, testimonials, gallery, subscriptions)


-- Papers (user types above; analysis and opinion papers, conclusion papers)
CREATE TABLE "AnalysisAndOpinionPaperCategory" (
    "AnalysisAndOpinionPaperCategoryID" int GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
    "AnalysisAndOpinionPaperCategoryName" text NOT NULL DEFAULT '',
    "AnalysisAndOpinionPaperCategoryNameURL" text NOT NULL DEFAULT '',
    "DisplayOrder" int NOT NULL DEFAULT 0,
    "ActiveStatus" int NOT NULL DEFAULT 0,
    "MetaTitle" text NOT NULL DEFAULT '',
    "MetaKeywords" text NOT NULL DEFAULT '',
    "MetaDescriptions" text NOT NULL DEFAULT '',
    "MetaSchema" text NOT NULL DEFAULT '',
    "UpdatedBy" text NOT NULL DEFAULT '',
    "UpdatedOn" timestamp NOT NULL DEFAULT now()
);

CREATE TABLE "AnalysisAndOpinionPaperData" (
    "AnalysisAndOpinionPaperID" int GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
    "AnalysisAndOpinionPaperCategoryID" int NOT NULL DEFAULT 0,
    "AnalysisAndOpinionPaperContentID" int NOT NULL DEFAULT 0,
    "AnalysisAndOpinionPaperTitle" text NOT NULL DEFAULT '',
    "AnalysisAndOpinionPaperTitleURL" text NOT NULL DEFAULT '',
    "SmallImg" text NOT NULL DEFAULT '',
    "LargeImg" text NOT NULL DEFAULT '',
    "SmallDescription" text NOT NULL DEFAULT '',
    "Descriptions" text NOT NULL DEFAULT '',
    "ActiveStatus" int NOT NULL DEFAULT 0,
    "PostedDate" timestamp NOT NULL DEFAULT now(),
    "DisplayOnHome" int NOT NULL DEFAULT 0,
    "DisplayForUserOrPublic" int NOT NULL DEFAULT 0,
    "MetaTitle" text NOT NULL DEFAULT '',
    "MetaKeywords" text NOT NULL DEFAULT '',
    "MetaDescriptions" text NOT NULL DEFAULT '',
    "MetaSchema" text NOT NULL DEFAULT '',
    "UpdatedBy" text NOT NULL DEFAULT '',
    "UpdatedOn" timestamp NOT NULL DEFAULT now()
);

CREATE TABLE "AnalysisAndOpinionPaperUserType" (
    "AnalysisAndOpinionPaperUserTypeID" int GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
    "AnalysisAndOpinionPaperID" int NOT NULL DEFAULT 0,
    "UserTypeID" int NOT NULL DEFAULT 0
);

CREATE TABLE "ConclusionPaperCategory" (
    "ConclusionPaperCategoryID" int GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
    "ConclusionPaperCategoryName" text NOT NULL DEFAULT '',
    "ConclusionPaperCategoryNameURL" text NOT NULL DEFAULT '',
    "DisplayOrder" int NOT NULL DEFAULT 0,
    "ActiveStatus" int NOT NULL DEFAULT 0,
    "MetaTitle" text NOT NULL DEFAULT '',
    "MetaKeywords" text NOT NULL DEFAULT '',
    "MetaDescriptions" text NOT NULL DEFAULT '',
    "MetaSchema" text NOT NULL DEFAULT '',
    "UpdatedBy" text NOT NULL DEFAULT '',
    "UpdatedOn" timestamp NOT NULL DEFAULT now()
);

CREATE TABLE "ConclusionPaperData" (
    "ConclusionPaperID" int GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
    "ConclusionPaperCategoryID" int NOT NULL DEFAULT 0,
    "ConclusionPaperContentID" int NOT NULL DEFAULT 0,
    "ConclusionPaperTitle" text NOT NULL DEFAULT '',
    "ConclusionPaperTitleURL" text NOT NULL DEFAULT '',
    "SmallImg" text NOT NULL DEFAULT '',
    "LargeImg" text NOT NULL DEFAULT '',
    "SmallDescription" text NOT NULL DEFAULT '',
    "Descriptions" text NOT NULL DEFAULT '',
    "ActiveStatus" int NOT NULL DEFAULT 0,
    "PostedDate" timestamp NOT NULL DEFAULT now(),
    "DisplayForUserOrPublic" int NOT NULL DEFAULT 0,
    "VideoLink" text NOT NULL DEFAULT '',
    "Isvideoupload" int NOT NULL DEFAULT 0,
    "MetaTitle" text NOT NULL DEFAULT '',
    "MetaKeywords" text NOT NULL DEFAULT '',
    "MetaDescriptions" text NOT NULL DEFAULT '',
    "MetaSchema" text NOT NULL DEFAULT '',
    "UpdatedBy" text NOT NULL DEFAULT '',
    "UpdatedOn" timestamp NOT NULL DEFAULT now()
);

CREATE TABLE "ConclusionPaperUserType" (
    "ConclusionPaperUserTypeID" int GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
    "ConclusionPaperID" int NOT NULL DEFAULT 0,
    "UserTypeID" int NOT NULL DEFAULT 0
);


-- Events and media (conferences, workshops, forum sessions, podcasts, videos)


-- Shop and customers (reports, customers, orders, wish lists)

