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


-- Events and media (conferences, workshops, forum sessions, podcasts, videos)


-- Shop and customers (reports, customers, orders, wish lists)
CREATE TABLE "BestSellingReportCategory" (
    "BestSellingReportCategoryID" int GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
    "BestSellingReportCategoryName" text NOT NULL DEFAULT '',
    "BestSellingReportCategoryNameURL" text NOT NULL DEFAULT '',
    "DisplayOrder" int NOT NULL DEFAULT 0,
    "ActiveStatus" int NOT NULL DEFAULT 0,
    "MetaTitle" text NOT NULL DEFAULT '',
    "MetaKeywords" text NOT NULL DEFAULT '',
    "MetaDescriptions" text NOT NULL DEFAULT '',
    "MetaSchema" text NOT NULL DEFAULT '',
    "UpdatedBy" text NOT NULL DEFAULT '',
    "UpdatedOn" timestamp NOT NULL DEFAULT now()
);

CREATE TABLE "BestSellingReportData" (
    "BestSellingReportID" int GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
    "BestSellingReportCategoryID" int NOT NULL DEFAULT 0,
    "BestSellingReportTitle" text NOT NULL DEFAULT '',
    "BestSellingReportTitleURL" text NOT NULL DEFAULT '',
    "SmallImg" text NOT NULL DEFAULT '',
    "LargeImg" text NOT NULL DEFAULT '',
    "SmallDescription" text NOT NULL DEFAULT '',
    "Descriptions" text NOT NULL DEFAULT '',
    "BestSellingReportPrice" int NOT NULL DEFAULT 0,
    "BestSellingReportPriceForMember" int NOT NULL DEFAULT 0,
    "BestSellingReportTableOfContents" text NOT NULL DEFAULT '',
    "BestSellingReportBrochure" text NOT NULL DEFAULT '',
    "BestSellingReportCompanyDemographics" text NOT NULL DEFAULT '',
    "DisplayOnHome" int NOT NULL DEFAULT 0,
    "DisplayForUserOrPublic" int NOT NULL DEFAULT 0,
    "ActiveStatus" int NOT NULL DEFAULT 0,
    "PostedDate" timestamp NOT NULL DEFAULT now(),
    "MetaTitle" text NOT NULL DEFAULT '',
    "MetaKeywords" text NOT NULL DEFAULT '',
    "MetaDescriptions" text NOT NULL DEFAULT '',
    "MetaSchema" text NOT NULL DEFAULT '',
    "UpdatedBy" text NOT NULL DEFAULT '',
    "UpdatedOn" timestamp NOT NULL DEFAULT now()
);

CREATE TABLE "CustomerData" (
    "CustomerID" int GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
    "CustomerRegisterBy" text NOT NULL DEFAULT '',
    "CustomerName" text NOT NULL DEFAULT '',
    "CustomerMobileNo" text NOT NULL DEFAULT '',
    "CustomerEmailID" text NOT NULL DEFAULT '',
    "CustomerPassword" text NOT NULL DEFAULT '',
    "CustomerDesignation" text NOT NULL DEFAULT '',
    "CustomerCompany" text NOT NULL DEFAULT '',
    "CustomerCity" text NOT NULL DEFAULT '',
    "CustomerModeOfCommunication" text NOT NULL DEFAULT '',
    "CustomerDP" text NOT NULL DEFAULT '',
    "ActiveStatus" int NOT NULL DEFAULT 0,
    "RegistrationDate" timestamp NOT NULL DEFAULT now(),
    "UpdatedBy" text NOT NULL DEFAULT '',
    "UpdatedOn" timestamp NOT NULL DEFAULT now()
);

CREATE SEQUENCE "CustomerOrderNo";

CREATE TABLE "CustomerOrder" (
    "CustomerOrderID" int GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
    "OrderNo" int NOT NULL DEFAULT 0,
    "OrderDate" timestamp NOT NULL DEFAULT now(),
    "CustomerID" int NOT NULL DEFAULT 0,
    "CustomerName" text NOT NULL DEFAULT '',
    "CustomerMobileNo" text NOT NULL DEFAULT '',
    "CustomerEmailID" text NOT NULL DEFAULT '',
    "CustomerCompanyName" text NOT NULL DEFAULT '',
    "CustomerAddress" text NOT NULL DEFAULT '',
    "CustomerState" text NOT NULL DEFAULT '',
    "CustomerGSTNo" text NOT NULL DEFAULT '',
    "BestSellingReportID" int NOT NULL DEFAULT 0,
    "BestSellingReportTitle" text NOT NULL DEFAULT '',
    "BestSellingReportCategoryName" text NOT NULL DEFAULT '',
    "OrderTotalMRP" int NOT NULL DEFAULT 0,
    "OrderTotalGST" int NOT NULL DEFAULT 0,
    "OrderTotalPayable" int NOT NULL DEFAULT 0,
    "PaymentOption" text NOT NULL DEFAULT '',
    "TransactionID" text NOT NULL DEFAULT '',
    "TransactionStatus" text NOT NULL DEFAULT '',
    "InvoiceNo" text NOT NULL DEFAULT '',
    "UpdatedBy" text NOT NULL DEFAULT '',
    "UpdatedOn" timestamp NOT NULL DEFAULT now()
);

CREATE TABLE "CustomerWishList" (
    "CustomerWishListID" int GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
    "CustomerID" int NOT NULL DEFAULT 0,
    "WishListType" text NOT NULL DEFAULT '',
    "WishListID" int NOT NULL DEFAULT 0
);

