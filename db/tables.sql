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
CREATE TABLE "StateData" (
    "StateID" int GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
    "CountryID" int NOT NULL DEFAULT 0,
    "StateName" text NOT NULL DEFAULT '',
    "StateAlias" text NOT NULL DEFAULT '',
    "ActiveStatus" int NOT NULL DEFAULT 0,
    "UpdatedBy" text NOT NULL DEFAULT '',
    "UpdatedOn" timestamp NOT NULL DEFAULT now()
);

CREATE TABLE "CityData" (
    "CityID" int GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
    "CountryID" int NOT NULL DEFAULT 0,
    "StateID" int NOT NULL DEFAULT 0,
    "CityName" text NOT NULL DEFAULT '',
    "CityAlias" text NOT NULL DEFAULT '',
    "ActiveStatus" int NOT NULL DEFAULT 0,
    "UpdatedBy" text NOT NULL DEFAULT '',
    "UpdatedOn" timestamp NOT NULL DEFAULT now()
);

CREATE TABLE "Location" (
    "LocationID" int GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
    "CountryID" int NOT NULL DEFAULT 0,
    "StateID" int NOT NULL DEFAULT 0,
    "CityID" int NOT NULL DEFAULT 0,
    "LocationName" text NOT NULL DEFAULT '',
    "LocationAlias" text NOT NULL DEFAULT '',
    "LocationPinCode" text NOT NULL DEFAULT '',
    "ActiveStatus" int NOT NULL DEFAULT 0,
    "UpdatedBy" text NOT NULL DEFAULT '',
    "UpdatedOn" timestamp NOT NULL DEFAULT now()
);

CREATE TABLE "StoreLocator" (
    "StoreLocatorID" int GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
    "StoreLocatorTitle" text NOT NULL DEFAULT '',
    "StorelocatorType" text NOT NULL DEFAULT '',
    "Address" text NOT NULL DEFAULT '',
    "latitude" text NOT NULL DEFAULT '',
    "longitude" text NOT NULL DEFAULT '',
    "StateID" int NOT NULL DEFAULT 0,
    "CityID" int NOT NULL DEFAULT 0,
    "LocationID" int NOT NULL DEFAULT 0,
    "StorelocatorPhone" text NOT NULL DEFAULT '',
    "StorelocatorEmail" text NOT NULL DEFAULT '',
    "MapLink" text NOT NULL DEFAULT '',
    "FSSAI" text NOT NULL DEFAULT '',
    "DisplayOrder" int NOT NULL DEFAULT 0,
    "ActiveStatus" int NOT NULL DEFAULT 0,
    "UpdatedBy" text NOT NULL DEFAULT '',
    "UpdatedOn" timestamp NOT NULL DEFAULT now()
);


-- Site content (banners, CMS pages, client logos, team, testimonials, gallery, subscriptions)
CREATE TABLE "BannerData" (
    "BannerID" int GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
    "BannerType" text NOT NULL DEFAULT '',
    "BannerTitle" text NOT NULL DEFAULT '',
    "BannerImage" text NOT NULL DEFAULT '',
    "BannerImage1" text NOT NULL DEFAULT '',
    "BannerSmallDecription" text NOT NULL DEFAULT '',
    "BannerLink" text NOT NULL DEFAULT '',
    "DisplayOrder" int NOT NULL DEFAULT 0,
    "ActiveStatus" int NOT NULL DEFAULT 0,
    "UpdatedBy" text NOT NULL DEFAULT ''
);

CREATE TABLE "CMSData" (
    "CMSID" int GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
    "CMSTitle" text NOT NULL DEFAULT '',
    "CMSTitleURL" text NOT NULL DEFAULT '',
    "SmallImg" text NOT NULL DEFAULT '',
    "LargeImg" text NOT NULL DEFAULT '',
    "SmallDescription" text NOT NULL DEFAULT '',
    "Descriptions" text NOT NULL DEFAULT '',
    "ActiveStatus" int NOT NULL DEFAULT 0,
    "DisplayOrder" int NOT NULL DEFAULT 0,
    "DisplyaOnHome" int NOT NULL DEFAULT 0,
    "MetaTitle" text NOT NULL DEFAULT '',
    "MetaKeywords" text NOT NULL DEFAULT '',
    "MetaDescriptions" text NOT NULL DEFAULT '',
    "MetaSchema" text NOT NULL DEFAULT '',
    "Banner1Heading" text NOT NULL DEFAULT '',
    "Banner1Punchline" text NOT NULL DEFAULT '',
    "Banner2Heading" text NOT NULL DEFAULT '',
    "Banner2Punchline" text NOT NULL DEFAULT '',
    "UpdatedBy" text NOT NULL DEFAULT '',
    "UpdatedOn" timestamp NOT NULL DEFAULT now()
);

CREATE TABLE "ClientLogo" (
    "ClientLogoID" int GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
    "ClientLogoName" text NOT NULL DEFAULT '',
    "ClientLogoNameURL" text NOT NULL DEFAULT '',
    "ClientLogoImages" text NOT NULL DEFAULT '',
    "ClientDescriptions" text NOT NULL DEFAULT '',
    "DisplayOrder" int NOT NULL DEFAULT 0,
    "ActiveStatus" int NOT NULL DEFAULT 0,
    "DisplayOnHome" int NOT NULL DEFAULT 0
);

CREATE TABLE "TeamData" (
    "TeamID" int GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
    "TeamName" text NOT NULL DEFAULT '',
    "TeamNameURL" text NOT NULL DEFAULT '',
    "TeamImages" text NOT NULL DEFAULT '',
    "DisplayOrder" int NOT NULL DEFAULT 0,
    "ActiveStatus" int NOT NULL DEFAULT 0,
    "DisplayOnHome" int NOT NULL DEFAULT 0,
    "TeamType" text NOT NULL DEFAULT '',
    "TeamLinkedInLink" text NOT NULL DEFAULT '',
    "TeamTwitterLink" text NOT NULL DEFAULT '',
    "TeamMessage" text NOT NULL DEFAULT '',
    "UpdatedBy" text NOT NULL DEFAULT ''
);

CREATE TABLE "TestimonialData" (
    "TestimonialID" int GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
    "TestimonialName" text NOT NULL DEFAULT '',
    "TestimonialNameURL" text NOT NULL DEFAULT '',
    "TestimonialImages" text NOT NULL DEFAULT '',
    "DisplayOrder" int NOT NULL DEFAULT 0,
    "ActiveStatus" int NOT NULL DEFAULT 0,
    "DisplayOnHome" int NOT NULL DEFAULT 0,
    "DisplayOnConferences" int NOT NULL DEFAULT 0,
    "TestimonialPunchline" text NOT NULL DEFAULT '',
    "TestimonialVideo" text NOT NULL DEFAULT '',
    "TestimonialMessage" text NOT NULL DEFAULT '',
    "UpdatedBy" text NOT NULL DEFAULT ''
);

CREATE TABLE "GalleryCategory" (
    "GalleryCategoryID" int GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
    "GalleryCategoryName" text NOT NULL DEFAULT '',
    "GalleryCategoryNameURL" text NOT NULL DEFAULT '',
    "GalleryCategoryImages" text NOT NULL DEFAULT '',
    "DisplayOrder" int NOT NULL DEFAULT 0,
    "ActiveStatus" int NOT NULL DEFAULT 0,
    "UpdatedBy" text NOT NULL DEFAULT ''
);

CREATE TABLE "GalleryData" (
    "GalleryID" int GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
    "GalleryCategoryID" int NOT NULL DEFAULT 0,
    "GalleryName" text NOT NULL DEFAULT '',
    "GalleryNameURL" text NOT NULL DEFAULT '',
    "GalleryImage" text NOT NULL DEFAULT '',
    "DisplayOrder" int NOT NULL DEFAULT 0,
    "ActiveStatus" int NOT NULL DEFAULT 0,
    "DisplayForUserOrPublic" int NOT NULL DEFAULT 0,
    "UpdatedBy" text NOT NULL DEFAULT ''
);

CREATE TABLE "Subscribe" (
    "SubscribeID" int GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
    "EmailID" text NOT NULL DEFAULT '',
    "PostedDate" timestamp NOT NULL DEFAULT now()
);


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
CREATE TABLE "ConferenceCategory" (
    "ConferenceCategoryID" int GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
    "ConferenceCategoryName" text NOT NULL DEFAULT '',
    "ConferenceCategoryNameURL" text NOT NULL DEFAULT '',
    "DisplayOrder" int NOT NULL DEFAULT 0,
    "ActiveStatus" int NOT NULL DEFAULT 0,
    "MetaTitle" text NOT NULL DEFAULT '',
    "MetaKeywords" text NOT NULL DEFAULT '',
    "MetaDescriptions" text NOT NULL DEFAULT '',
    "MetaSchema" text NOT NULL DEFAULT '',
    "UpdatedBy" text NOT NULL DEFAULT '',
    "UpdatedOn" timestamp NOT NULL DEFAULT now()
);

CREATE TABLE "ConferenceData" (
    "ConferenceID" int GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
    "ConferenceCategoryID" int NOT NULL DEFAULT 0,
    "ConferenceTitle" text NOT NULL DEFAULT '',
    "ConferenceTitleURL" text NOT NULL DEFAULT '',
    "SmallImg" text NOT NULL DEFAULT '',
    "LargeImg" text NOT NULL DEFAULT '',
    "SmallDescription" text NOT NULL DEFAULT '',
    "Descriptions" text NOT NULL DEFAULT '',
    "ConferencePrice" int NOT NULL DEFAULT 0,
    "ConferencePriceForMember" int NOT NULL DEFAULT 0,
    "ConferenceTableOfContents" text NOT NULL DEFAULT '',
    "ConferenceBrochure" text NOT NULL DEFAULT '',
    "ThirdPartyLink" text NOT NULL DEFAULT '',
    "ActiveStatus" int NOT NULL DEFAULT 0,
    "DisplayForUserOrPublic" int NOT NULL DEFAULT 0,
    "PostedDate" timestamp NOT NULL DEFAULT now(),
    "MetaTitle" text NOT NULL DEFAULT '',
    "MetaKeywords" text NOT NULL DEFAULT '',
    "MetaDescriptions" text NOT NULL DEFAULT '',
    "MetaSchema" text NOT NULL DEFAULT '',
    "UpdatedBy" text NOT NULL DEFAULT '',
    "UpdatedOn" timestamp NOT NULL DEFAULT now()
);

CREATE TABLE "WorkshopCategory" (
    "WorkshopCategoryID" int GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
    "WorkshopCategoryName" text NOT NULL DEFAULT '',
    "WorkshopCategoryNameURL" text NOT NULL DEFAULT '',
    "DisplayOrder" int NOT NULL DEFAULT 0,
    "ActiveStatus" int NOT NULL DEFAULT 0,
    "MetaTitle" text NOT NULL DEFAULT '',
    "MetaKeywords" text NOT NULL DEFAULT '',
    "MetaDescriptions" text NOT NULL DEFAULT '',
    "MetaSchema" text NOT NULL DEFAULT '',
    "UpdatedBy" text NOT NULL DEFAULT '',
    "UpdatedOn" timestamp NOT NULL DEFAULT now()
);

CREATE TABLE "WorkshopData" (
    "WorkshopID" int GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
    "WorkshopCategoryID" int NOT NULL DEFAULT 0,
    "WorkshopTitle" text NOT NULL DEFAULT '',
    "WorkshopTitleURL" text NOT NULL DEFAULT '',
    "SmallImg" text NOT NULL DEFAULT '',
    "LargeImg" text NOT NULL DEFAULT '',
    "SmallDescription" text NOT NULL DEFAULT '',
    "Descriptions" text NOT NULL DEFAULT '',
    "WorkshopPrice" int NOT NULL DEFAULT 0,
    "WorkshopPriceForMember" int NOT NULL DEFAULT 0,
    "WorkshopTableOfContents" text NOT NULL DEFAULT '',
    "WorkshopBrochure" text NOT NULL DEFAULT '',
    "ThirdPartyLink" text NOT NULL DEFAULT '',
    "ActiveStatus" int NOT NULL DEFAULT 0,
    "DisplayForUserOrPublic" int NOT NULL DEFAULT 0,
    "PostedDate" timestamp NOT NULL DEFAULT now(),
    "MetaTitle" text NOT NULL DEFAULT '',
    "MetaKeywords" text NOT NULL DEFAULT '',
    "MetaDescriptions" text NOT NULL DEFAULT '',
    "MetaSchema" text NOT NULL DEFAULT '',
    "UpdatedBy" text NOT NULL DEFAULT '',
    "UpdatedOn" timestamp NOT NULL DEFAULT now()
);

CREATE TABLE "ForumSessions" (
    "ForumSessionsID" int GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
    "ForumSessionsTitle" text NOT NULL DEFAULT '',
    "ForumSessionsTitleUrl" text NOT NULL DEFAULT '',
    "ForumSessionsType" text NOT NULL DEFAULT '',
    "LargeImage" text NOT NULL DEFAULT '',
    "SmallImg" text NOT NULL DEFAULT '',
    "ForumSessionsSmallDescription" text NOT NULL DEFAULT '',
    "ForumSessionsDescription" text NOT NULL DEFAULT '',
    "ForumSessionsDate" timestamp NOT NULL DEFAULT now(),
    "ForumSessionsTime" text NOT NULL DEFAULT '',
    "ForumSessionsSpeaker" text NOT NULL DEFAULT '',
    "ForumSessionsLocation" text NOT NULL DEFAULT '',
    "ActiveStatus" int NOT NULL DEFAULT 0,
    "DisplayOrder" int NOT NULL DEFAULT 0,
    "DisplayOnHome" int NOT NULL DEFAULT 0,
    "DisplayForUserOrPublic" int NOT NULL DEFAULT 0,
    "MetaTitle" text NOT NULL DEFAULT '',
    "MetaKeywords" text NOT NULL DEFAULT '',
    "MetaDescriptions" text NOT NULL DEFAULT '',
    "UpdatedBy" text NOT NULL DEFAULT ''
);

CREATE TABLE "Podcast" (
    "PodcastID" int GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
    "PodcastContentID" int NOT NULL DEFAULT 0,
    "PodcastName" text NOT NULL DEFAULT '',
    "PodcastNameURL" text NOT NULL DEFAULT '',
    "PodcastImages" text NOT NULL DEFAULT '',
    "PodcastAudioLink" text NOT NULL DEFAULT '',
    "PodcastDescription" text NOT NULL DEFAULT '',
    "PodcastPunchLine" text NOT NULL DEFAULT '',
    "DisplayOrder" int NOT NULL DEFAULT 0,
    "ActiveStatus" int NOT NULL DEFAULT 0,
    "DisplayOnHome" int NOT NULL DEFAULT 0,
    "DisplayForUserOrPublic" int NOT NULL DEFAULT 0,
    "PostedDate" timestamp NOT NULL DEFAULT now(),
    "UpdatedBy" text NOT NULL DEFAULT ''
);

CREATE TABLE "PodcastUserType" (
    "PodcastUserTypeID" int GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
    "PodcastID" int NOT NULL DEFAULT 0,
    "UserTypeID" int NOT NULL DEFAULT 0
);

CREATE TABLE "Video" (
    "VideoID" int GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
    "VideoContentID" int NOT NULL DEFAULT 0,
    "VideoName" text NOT NULL DEFAULT '',
    "VideoNameURL" text NOT NULL DEFAULT '',
    "video_content" text NOT NULL DEFAULT '',
    "VideoLink" text NOT NULL DEFAULT '',
    "DisplayOrder" int NOT NULL DEFAULT 0,
    "ActiveStatus" int NOT NULL DEFAULT 0,
    "DisplayForUserOrPublic" int NOT NULL DEFAULT 0,
    "PostedDate" timestamp NOT NULL DEFAULT now(),
    "UpdatedBy" text NOT NULL DEFAULT ''
);

CREATE TABLE "VideoUserType" (
    "VideoUserTypeID" int GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
    "VideoID" int NOT NULL DEFAULT 0,
    "UserTypeID" int NOT NULL DEFAULT 0
);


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

