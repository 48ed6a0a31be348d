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

