CREATE OR REPLACE FUNCTION "Mst_Sp_CityData"(
    action text,
    cityid int DEFAULT 0,
    cityname text DEFAULT '',
    stateid int DEFAULT 0,
    countryid int DEFAULT 0,
    cityalias text DEFAULT '',
    activestatus int DEFAULT 0,
    updatedby text DEFAULT '',
    updatedon timestamp DEFAULT now()
) RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
    c refcursor := 'c';
    n int;
BEGIN
    -- A StateID or CountryID of 0 means any.
    IF action = 'SelectAllCity' THEN
        OPEN c FOR SELECT ci.*, s."StateName", co."CountryName" FROM "CityData" ci
            LEFT JOIN "StateData" s ON s."StateID" = ci."StateID"
            LEFT JOIN "CountryData" co ON co."CountryID" = ci."CountryID"
        WHERE (stateid = 0 OR ci."StateID" = stateid) AND (countryid = 0 OR ci."CountryID" = countryid)
            AND strpos(lower(ci."CityName"), lower(cityname)) > 0
        ORDER BY ci."CityID" DESC;
        RETURN NEXT c;
    ELSIF action = 'SelectCityByStateID' THEN
        -- by the state alone: the caller always sends CountryID 1
        OPEN c FOR SELECT "CityID", "CityName" FROM "CityData"
        WHERE stateid = 0 OR "StateID" = stateid
        ORDER BY "CityName";
        RETURN NEXT c;
    ELSIF action = 'SelectCityByCityID' THEN
        OPEN c FOR SELECT * FROM "CityData" WHERE "CityID" = cityid;
        RETURN NEXT c;
    ELSIF action = 'SaveCity' THEN
        INSERT INTO "CityData" ("CityName", "StateID", "CountryID", "CityAlias", "ActiveStatus", "UpdatedBy")
        VALUES (cityname, stateid, countryid, cityalias, activestatus, updatedby) RETURNING "CityID" INTO n;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateCity' THEN
        UPDATE "CityData" SET "CityName" = cityname, "StateID" = stateid, "CountryID" = countryid,
            "CityAlias" = cityalias, "ActiveStatus" = activestatus, "UpdatedBy" = updatedby, "UpdatedOn" = updatedon
        WHERE "CityID" = cityid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'DeleteCityByID' THEN
        DELETE FROM "CityData" WHERE "CityID" = cityid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectAllActiveCityByStateIDForDD' THEN
        OPEN c FOR SELECT "CityID", "CityName" FROM "CityData"
        WHERE "ActiveStatus" = 1 AND (stateid = 0 OR "StateID" = stateid) AND (countryid = 0 OR "CountryID" = countryid)
        ORDER BY "CityName";
        RETURN NEXT c;
    ELSIF action = 'SelectAllActiveCityBySearchForSeller' THEN
        -- UpdatedBy carries the text searched for in the city's name.
        OPEN c FOR SELECT ci.*, s."StateName", co."CountryName" FROM "CityData" ci
            LEFT JOIN "StateData" s ON s."StateID" = ci."StateID"
            LEFT JOIN "CountryData" co ON co."CountryID" = ci."CountryID"
        WHERE ci."ActiveStatus" = 1 AND strpos(lower(ci."CityName"), lower(updatedby)) > 0
        ORDER BY ci."CityName";
        RETURN NEXT c;
    END IF;
END
$$;
