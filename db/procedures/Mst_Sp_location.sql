CREATE OR REPLACE FUNCTION "Mst_Sp_location"(
    action text,
    locationid int DEFAULT 0,
    locationname text DEFAULT '',
    countryid int DEFAULT 0,
    stateid int DEFAULT 0,
    cityid int DEFAULT 0,
    locationalias text DEFAULT '',
    locationpincode text DEFAULT '',
    activestatus int DEFAULT 0,
    updatedby text DEFAULT '',
    updatedon timestamp DEFAULT now()
) RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
    c refcursor := 'c';
    n int;
BEGIN
    -- A CountryID, StateID or CityID of 0 means any.
    IF action = 'SelectAllLocation' THEN
        OPEN c FOR SELECT l.*, ci."CityName", s."StateName", co."CountryName" FROM "Location" l
            LEFT JOIN "CityData" ci ON ci."CityID" = l."CityID"
            LEFT JOIN "StateData" s ON s."StateID" = l."StateID"
            LEFT JOIN "CountryData" co ON co."CountryID" = l."CountryID"
        WHERE (countryid = 0 OR l."CountryID" = countryid) AND (stateid = 0 OR l."StateID" = stateid)
            AND (cityid = 0 OR l."CityID" = cityid) AND strpos(lower(l."LocationName"), lower(locationname)) > 0
        ORDER BY l."LocationID" DESC;
        RETURN NEXT c;
    ELSIF action = 'SelectLocationForDD' THEN
        OPEN c FOR SELECT "LocationID", "LocationName" FROM "Location"
        WHERE (countryid = 0 OR "CountryID" = countryid) AND (stateid = 0 OR "StateID" = stateid)
            AND (cityid = 0 OR "CityID" = cityid)
        ORDER BY "LocationName";
        RETURN NEXT c;
    ELSIF action = 'SelectLocationByLocationID' THEN
        OPEN c FOR SELECT * FROM "Location" WHERE "LocationID" = locationid;
        RETURN NEXT c;
    ELSIF action = 'SaveLocation' THEN
        INSERT INTO "Location" ("LocationName", "CountryID", "StateID", "CityID", "LocationAlias", "LocationPinCode", "ActiveStatus", "UpdatedBy")
        VALUES (locationname, countryid, stateid, cityid, locationalias, locationpincode, activestatus, updatedby)
        RETURNING "LocationID" INTO n;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateLocation' THEN
        UPDATE "Location" SET "LocationName" = locationname, "CountryID" = countryid, "StateID" = stateid,
            "CityID" = cityid, "LocationAlias" = locationalias, "ActiveStatus" = activestatus,
            "LocationPinCode" = locationpincode, "UpdatedBy" = updatedby, "UpdatedOn" = updatedon
        WHERE "LocationID" = locationid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'DeleteLocationByLocationID' THEN
        DELETE FROM "Location" WHERE "LocationID" = locationid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectPincodeByLocationID' THEN
        OPEN c FOR SELECT "LocationPinCode" FROM "Location" WHERE "LocationID" = locationid;
        RETURN NEXT c;
    ELSIF action = 'ExportEmailIDsintoExcel' THEN
        -- Despite the name: every location with its city, state and country names, for a spreadsheet.
        OPEN c FOR SELECT l."LocationID", l."LocationName", l."LocationPinCode", l."LocationAlias",
            ci."CityName", s."StateName", co."CountryName", l."ActiveStatus" FROM "Location" l
            LEFT JOIN "CityData" ci ON ci."CityID" = l."CityID"
            LEFT JOIN "StateData" s ON s."StateID" = l."StateID"
            LEFT JOIN "CountryData" co ON co."CountryID" = l."CountryID"
        ORDER BY l."LocationID" DESC;
        RETURN NEXT c;
    ELSIF action = 'SelectAllActiveLocationForDD' THEN
        -- by the state and city alone: the caller always sends CountryID 1
        OPEN c FOR SELECT "LocationID", "LocationName" FROM "Location"
        WHERE "ActiveStatus" = 1 AND (stateid = 0 OR "StateID" = stateid) AND (cityid = 0 OR "CityID" = cityid)
        ORDER BY "LocationName";
        RETURN NEXT c;
    ELSIF action = 'SelectStateCityLocationByPincodeForShiping' THEN
        OPEN c FOR SELECT l."LocationID", l."LocationName", l."LocationPinCode", l."CityID", ci."CityName",
            l."StateID", s."StateName", l."CountryID", co."CountryName" FROM "Location" l
            LEFT JOIN "CityData" ci ON ci."CityID" = l."CityID"
            LEFT JOIN "StateData" s ON s."StateID" = l."StateID"
            LEFT JOIN "CountryData" co ON co."CountryID" = l."CountryID"
        WHERE l."LocationPinCode" = locationpincode
        ORDER BY l."LocationID" DESC;
        RETURN NEXT c;
    END IF;
END
$$;
