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


-- Papers (user types above; analysis and opinion papers, conclusion papers)


-- Events and media (conferences, workshops, forum sessions, podcasts, videos)


-- Shop and customers (reports, customers, orders, wish lists)

