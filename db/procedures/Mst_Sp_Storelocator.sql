CREATE OR REPLACE FUNCTION "Mst_Sp_Storelocator"(
    action text,
    storelocatorid int DEFAULT 0,
    storelocatortitle text DEFAULT '',
    storelocatortype text DEFAULT '',
    address text DEFAULT '',
    latitude text DEFAULT '',
    longitude text DEFAULT '',
    stateid int DEFAULT 0,
    cityid int DEFAULT 0,
    locationid int DEFAULT 0,
    activestatus int DEFAULT 0,
    updatedby text DEFAULT '',
    updatedon timestamp DEFAULT now(),
    storelocatorphone text DEFAULT '',
    storelocatoremail text DEFAULT '',
    maplink text DEFAULT '',
    fssai text DEFAULT '',
    displayorder int DEFAULT 0,
    searchkeyword text DEFAULT ''
) RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
    c refcursor := 'c';
    n int;
BEGIN
    IF action = 'SelectAllStoreLocator' THEN
        OPEN c FOR SELECT sl.*, s."StateName", ci."CityName", l."LocationName" FROM "StoreLocator" sl
            LEFT JOIN "StateData" s ON s."StateID" = sl."StateID"
            LEFT JOIN "CityData" ci ON ci."CityID" = sl."CityID"
            LEFT JOIN "Location" l ON l."LocationID" = sl."LocationID"
        ORDER BY sl."DisplayOrder", sl."StoreLocatorID" DESC;
        RETURN NEXT c;
    ELSIF action = 'SelectStoreLocatorStoreLocatorID' THEN
        OPEN c FOR SELECT * FROM "StoreLocator" WHERE "StoreLocatorID" = storelocatorid;
        RETURN NEXT c;
    ELSIF action = 'SaveNewStoreLocator' THEN
        INSERT INTO "StoreLocator" ("StoreLocatorTitle", "StorelocatorType", "Address", "latitude", "longitude",
            "StateID", "CityID", "LocationID", "ActiveStatus", "UpdatedBy", "UpdatedOn", "StorelocatorPhone",
            "StorelocatorEmail", "MapLink", "FSSAI", "DisplayOrder")
        VALUES (storelocatortitle, storelocatortype, address, latitude, longitude, stateid, cityid, locationid,
            activestatus, updatedby, updatedon, storelocatorphone, storelocatoremail, maplink, fssai, displayorder)
        RETURNING "StoreLocatorID" INTO n;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateStoreLocatorBYStoreLocatorID' THEN
        UPDATE "StoreLocator" SET "StoreLocatorTitle" = storelocatortitle, "StorelocatorType" = storelocatortype,
            "Address" = address, "latitude" = "Mst_Sp_Storelocator".latitude,
            "longitude" = "Mst_Sp_Storelocator".longitude, "StateID" = stateid, "CityID" = cityid,
            "LocationID" = locationid, "ActiveStatus" = activestatus, "UpdatedBy" = updatedby, "UpdatedOn" = updatedon,
            "StorelocatorPhone" = storelocatorphone, "StorelocatorEmail" = storelocatoremail, "MapLink" = maplink,
            "FSSAI" = fssai, "DisplayOrder" = displayorder
        WHERE "StoreLocatorID" = storelocatorid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'DeletStoreLocatorByStoreLocatorID' THEN
        DELETE FROM "StoreLocator" WHERE "StoreLocatorID" = storelocatorid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectAllStoreLocatorDetails' THEN
        -- 0 or empty means any; the keyword is looked for in the title and the address.
        OPEN c FOR SELECT sl.*, s."StateName", ci."CityName", l."LocationName" FROM "StoreLocator" sl
            LEFT JOIN "StateData" s ON s."StateID" = sl."StateID"
            LEFT JOIN "CityData" ci ON ci."CityID" = sl."CityID"
            LEFT JOIN "Location" l ON l."LocationID" = sl."LocationID"
        WHERE sl."ActiveStatus" = 1 AND (stateid = 0 OR sl."StateID" = stateid)
            AND (cityid = 0 OR sl."CityID" = cityid)
            AND (storelocatortype = '' OR sl."StorelocatorType" = storelocatortype)
            AND (strpos(lower(sl."StoreLocatorTitle"), lower(searchkeyword)) > 0
                OR strpos(lower(sl."Address"), lower(searchkeyword)) > 0)
        ORDER BY sl."DisplayOrder", sl."StoreLocatorID" DESC;
        RETURN NEXT c;
    ELSIF action = 'UpdateStoreLocatorDisplayOrder' THEN
        UPDATE "StoreLocator" SET "DisplayOrder" = displayorder WHERE "StoreLocatorID" = storelocatorid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectMaxDisplayOrder' THEN
        OPEN c FOR SELECT COALESCE(MAX("DisplayOrder"), 0) FROM "StoreLocator";
        RETURN NEXT c;
    END IF;
END
$$;
